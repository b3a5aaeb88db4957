namespace Welrevia.ObjectModel.Models.ResultData.Calibration
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// The calibration result of one channel (colour).
    /// </summary>
    [Serializable]
    public class CalibrationResultChannel : ModelBase
    {
        private ColumnId channelId;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultChannel"/> class.
        /// </summary>
        public CalibrationResultChannel()
        {
        }

        /// <summary>
        /// Gets or sets the channel.
        /// </summary>
        public ColumnId ChannelId
        {
            get { return this.channelId; }

            set
            {
                if (this.channelId != value)
                {
                    this.channelId = value;
                    this.OnPropertyChanged("ChannelId");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="CalibrationResultChannel"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public CalibrationResultChannel DeepClone()
        {
            return (CalibrationResultChannel)this.Clone();
        }
    }
}
