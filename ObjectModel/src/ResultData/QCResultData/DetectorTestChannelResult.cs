using System;
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// Represents the detector counts for a channel detected after running a Detector Test experiment.
    /// </summary>
    [Serializable]
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    public class DetectorTestChannelResult : ModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectorTestChannelResult"/> class.
        /// </summary>
        public DetectorTestChannelResult()
        {
            LicenseManager.Validate(typeof(DetectorTestChannelResult));

            detectorCounts = new List<int>();
        }

        private ColumnId channelId;
        /// <summary>
        /// Gets or sets the channel id.
        /// </summary>
        /// <value>The channel id.</value>
        public ColumnId ChannelId
        {
            get
            {
                return channelId;
            }

            set
            {
                if (channelId != value)
                {
                    channelId = value;
                    OnPropertyChanged(R.ChannelId);
                }
            }
        }

        /// <summary>
        /// Allows the clone to be copied.
        /// </summary>
        /// <returns>The clone.</returns>
        public DetectorTestChannelResult DeepClone()
        {
            return (DetectorTestChannelResult)Clone();
        }

        private List<int> detectorCounts;
        /// <summary>
        /// Gets the detector counts.
        /// </summary>
        /// <value>The detector counts.</value>
        public List<int> DetectorCounts
        {
            get { return detectorCounts; }
        }
    }
}
