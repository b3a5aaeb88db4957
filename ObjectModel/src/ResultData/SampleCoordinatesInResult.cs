namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The coordinates of a sample in a result: the plate (by its identifier, run profile entry and repeat)
    /// and the position on it.
    /// </summary>
    [Serializable]
    public class SampleCoordinatesInResult : ModelBase
    {
        private string plateId;
        private SampleCoordinatesOnPlate position;
        private int repeatNumber;
        private int runProfileEntryIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleCoordinatesInResult"/> class.
        /// </summary>
        public SampleCoordinatesInResult()
        {
        }

        /// <summary>
        /// Gets or sets the identifier of the plate.
        /// </summary>
        public string PlateId
        {
            get { return this.plateId; }

            set
            {
                if (this.plateId != value)
                {
                    this.plateId = value;
                    this.OnPropertyChanged("PlateId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the position of the sample on the plate.
        /// </summary>
        public SampleCoordinatesOnPlate Position
        {
            get { return this.position; }

            set
            {
                if (this.position != value)
                {
                    this.position = value;
                    this.OnPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Gets or sets the repeat of the run profile entry.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "SampleCoordinatesInResult_RepeatNumber", MessageTemplateResourceType = typeof(Messages))]
        public int RepeatNumber
        {
            get { return this.repeatNumber; }

            set
            {
                if (this.repeatNumber != value)
                {
                    this.repeatNumber = value;
                    this.OnPropertyChanged("RepeatNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of the run profile entry.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "SampleCoordinatesInResult_RunProfileEntryIndex", MessageTemplateResourceType = typeof(Messages))]
        public int RunProfileEntryIndex
        {
            get { return this.runProfileEntryIndex; }

            set
            {
                if (this.runProfileEntryIndex != value)
                {
                    this.runProfileEntryIndex = value;
                    this.OnPropertyChanged("RunProfileEntryIndex");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="SampleCoordinatesInResult"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public SampleCoordinatesInResult DeepClone()
        {
            return (SampleCoordinatesInResult)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.Position != null)
            {
                results.AddAllResults(this.Position.Validate());
            }
        }
    }
}
