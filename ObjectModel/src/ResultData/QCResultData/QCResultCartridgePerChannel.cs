using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// This class represents the QC resutls of one signal channel. The acutal values in this
    /// instance are observed in the Channel's entire measurement data space.
    /// </summary>
    [Serializable]
    public abstract class QCResultCartridgePerChannel : QCResultPerChannel
    {
        #region members

        private List<PeakResolution> peakResolutionTable;

        #endregion

        #region constructors

        /// <summary>
        /// Protected default constructor for serialization.
        /// </summary>
        protected QCResultCartridgePerChannel()
        {
            // Created here so the table is never null after construction. With only a getter,
            // callers fill this list instead of assigning another.
            this.peakResolutionTable = new List<PeakResolution>();
        }

        #endregion

        #region properties

        public List<PeakResolution> PeakResolutionTable
        {
            get { return this.peakResolutionTable; }
        }

        #endregion
    }
}
