using System;
using System.Xml.Serialization;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// This class represents the QC resutls of one signal channel. The acutal values in this
    /// instance are observed in the Channel's entire measurement data space.
    /// </summary>
    [Serializable]
    public class QCResultCartridgeDnaPerChannel : QCResultCartridgePerChannel
    {
        #region constructors

        /// <summary>
        /// The public parameterless constructor lets the concrete type be instantiated; the base
        /// constructor creates the empty peak resolution table.
        /// </summary>
        public QCResultCartridgeDnaPerChannel()
        {
        }
        #endregion
    }
}
