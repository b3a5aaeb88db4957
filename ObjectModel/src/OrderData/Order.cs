namespace Welrevia.ObjectModel.Models.OrderData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// An order: the process profile to run on a physical plate, with the lots used.
    /// </summary>
    [Serializable]
    public class Order : ModelBase
    {
        private ProcessProfile processProfile;
        private PhysicalPlate physicalPlate;
        private LotInformation lotInformation;
        private SampleCoordinatesOnPlate overridingSizeMarkerPosition;

        /// <summary>
        /// Initializes a new instance of the <see cref="Order"/> class.
        /// </summary>
        public Order()
        {
        }

        /// <summary>
        /// Gets or sets the process profile.
        /// </summary>
        public ProcessProfile ProcessProfile
        {
            get { return this.processProfile; }

            set
            {
                if (this.processProfile != value)
                {
                    this.processProfile = value;
                    this.OnPropertyChanged("ProcessProfile");
                }
            }
        }

        /// <summary>
        /// Gets or sets the physical plate.
        /// </summary>
        public PhysicalPlate PhysicalPlate
        {
            get { return this.physicalPlate; }

            set
            {
                if (this.physicalPlate != value)
                {
                    this.physicalPlate = value;
                    this.OnPropertyChanged("PhysicalPlate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lots used.
        /// </summary>
        public LotInformation LotInformation
        {
            get { return this.lotInformation; }

            set
            {
                if (this.lotInformation != value)
                {
                    this.lotInformation = value;
                    this.OnPropertyChanged("LotInformation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the position of the size marker that overrides the one of the run profile.
        /// </summary>
        public SampleCoordinatesOnPlate OverridingSizeMarkerPosition
        {
            get { return this.overridingSizeMarkerPosition; }

            set
            {
                if (this.overridingSizeMarkerPosition != value)
                {
                    this.overridingSizeMarkerPosition = value;
                    this.OnPropertyChanged("OverridingSizeMarkerPosition");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="Order"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public Order DeepClone()
        {
            return (Order)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.PhysicalPlate != null)
            {
                results.AddAllResults(this.PhysicalPlate.Validate());
            }

            if (this.LotInformation != null)
            {
                results.AddAllResults(this.LotInformation.Validate());
            }
        }
    }
}
