namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    using System;

    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Internationalization;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// Stores settings for QC Analysis.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public abstract class QCAnalysis : MarkerProfile
    {
        #region Members

        /// <summary>
        /// Optional. A null criterion is skipped by ComplexValidation and is not reported as an
        /// error.
        /// </summary>
        private Criterion<int> rawCountCriterion;

        private Criterion<double> signalHeightCriterion;

        private Criterion<long> cartridgeDependentCurrentCriterion;

        /// <summary>
        /// Backing store for the MeasurementTime property.
        /// </summary>
        private int measurementTime;

        #endregion Members

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="QCAnalysis"/> class.
        /// </summary>
        protected QCAnalysis()
            : base()
        {
        }

        #endregion Constructors

        #region Properties (4)

        /// <summary>
        /// Gets or sets an object specifying the minimum and maximum raw count criteria for the current profile.
        /// </summary>
        /// <value>
        /// The <see cref="RawCountCriterion"/> object.
        /// </value>
        public Criterion<int> RawCountCriterion
        {
            get { return this.rawCountCriterion; }
            // A change notification is raised only when the new criterion differs from the current
            // one under the != operator, so assigning the same instance again raises no event.
            set
            {
                if (this.rawCountCriterion != value)
                {
                    this.rawCountCriterion = value;
                    this.OnPropertyChanged("RawCountCriterion");
                }
            }
        }

        /// <summary>
        /// Gets or sets an object specifying the minimum and maximum signal height criteria for the current profile.
        /// </summary>
        /// <value>
        /// The <see cref="SignalHeightCriterion"/> object.
        /// </value>
        public Criterion<double> SignalHeightCriterion
        {
            get { return this.signalHeightCriterion; }
            set
            {
                if (this.signalHeightCriterion != value)
                {
                    this.signalHeightCriterion = value;
                    this.OnPropertyChanged("SignalHeightCriterion");
                }
            }
        }

        /// <summary>
        /// Gets or sets an object specifying the minimum and maximum cartridge dependent current criteria for the current profile.
        /// </summary>
        /// <value>
        /// The <see cref="CartridgeDependentCurrentCriterion"/> object.
        /// </value>
        public Criterion<long> CartridgeDependentCurrentCriterion
        {
            get { return this.cartridgeDependentCurrentCriterion; }
            set
            {
                if (this.cartridgeDependentCurrentCriterion != value)
                {
                    this.cartridgeDependentCurrentCriterion = value;
                    this.OnPropertyChanged("CartridgeDependentCurrentCriterion");
                }
            }
        }

        /// <summary>
        /// The run time for QC.
        /// </summary>
        /// <value>The measurement time.</value>
        [RangeValidator(1, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive,
            MessageTemplateResourceType = typeof(Messages),
            MessageTemplateResourceName = "QCAnalysis_MeasurementTime")]
        public int MeasurementTime
        {
            // The RangeValidator allows 1 to int.MaxValue inclusive, so a run time of 0 or less
            // fails validation. The setter itself stores any value unchecked.
            get
            {
                return this.measurementTime;
            }

            set
            {
                if (this.measurementTime != value)
                {
                    this.measurementTime = value;
                    this.OnPropertyChanged("MeasurementTime");
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Adds each non-null criterion's own validation results to the profile's results, so one
        /// Validate call reports the profile and its criteria together.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            // Base validation runs first, so its results come before the criterion results.
            base.ComplexValidation(results);
            // Validating RawCountCriterion
            if (RawCountCriterion != null)
                results.AddAllResults(RawCountCriterion.Validate());

            // Validating SignalHeightCriterion
            if (SignalHeightCriterion != null)
                results.AddAllResults(SignalHeightCriterion.Validate());

            // Validating CartridgeDependentCurrentCriterion
            if (CartridgeDependentCurrentCriterion != null)
                results.AddAllResults(CartridgeDependentCurrentCriterion.Validate());
        }
    }
}
