namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The result of a detector test: the cartridge dependent current and the detector counts per channel.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class ResultDetectorTest : ModelBase
    {
        private long? cartridgeDependentCurrent;
        private readonly List<DetectorTestChannelResult> resultPerChannel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultDetectorTest"/> class.
        /// </summary>
        public ResultDetectorTest()
        {
            this.resultPerChannel = new List<DetectorTestChannelResult>();
        }

        /// <summary>
        /// Gets or sets the cartridge dependent current.
        /// </summary>
        public long? CartridgeDependentCurrent
        {
            get { return this.cartridgeDependentCurrent; }

            set
            {
                if (this.cartridgeDependentCurrent != value)
                {
                    this.cartridgeDependentCurrent = value;
                    this.OnPropertyChanged("CartridgeDependentCurrent");
                }
            }
        }

        /// <summary>
        /// Gets the results per channel.
        /// </summary>
        public List<DetectorTestChannelResult> ResultPerChannel
        {
            get { return this.resultPerChannel; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ResultDetectorTest"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ResultDetectorTest DeepClone()
        {
            return (ResultDetectorTest)this.Clone();
        }

        /// <summary>
        /// Checks that each channel has exactly one result.
        /// </summary>
        /// <param name="results">The validation results.</param>
        [SelfValidation]
        public void CheckResultPerChannel(ValidationResults results)
        {
            foreach (ColumnId channelId in Enum.GetValues(typeof(ColumnId)))
            {
                int count = this.ResultPerChannel.FindAll(result => result.ChannelId == channelId).Count;
                if (count == 0)
                {
                    results.AddResult(new ValidationResult(StringFormatter.Format(Messages.ResultDetectorTest_ResultPerChannel_ChannelLack, channelId), this, "ResultPerChannel", string.Empty, null));
                }
                else if (count > 1)
                {
                    results.AddResult(new ValidationResult(StringFormatter.Format(Messages.ResultDetectorTest_ResultPerChannel_NotUnique, channelId), this, "ResultPerChannel", string.Empty, null));
                }
            }
        }
    }
}
