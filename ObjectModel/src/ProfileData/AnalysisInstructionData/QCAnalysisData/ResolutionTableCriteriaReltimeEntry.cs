namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Messages = Welrevia.ObjectModel.Resources.Messages;

    /// <summary>
    /// This is a resolution entry table entry used to provide creterions for resolution defined by relative timings
    /// </summary>
    [Serializable]
    public class ResolutionTableCriteriaReltimeEntry : ResolutionTableCriteriaEntry
    {
        private double entryValue;  //Expected Relative time
        private double tolerancePositive; //Tolerance for positive direction in time
        private double toleranceNegative; //Tolerance for negative direction in time

        /// <summary>
        /// Initializes a new instance of the ResolutionTableCriteriaReltimeEntry class.
        /// </summary>
        public ResolutionTableCriteriaReltimeEntry()
            : base()
        {
            this.ResolutionCriteriaType = Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData.ResolutionCriteriaType.RelTime;
        }

        /// <summary>
        /// Gets or sets the value of entry.
        /// </summary>
        /// <value>The value of entry.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 1, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "AnalysisInstructionData_QCAnalysis_RelTime_Value", MessageTemplateResourceType = typeof(Messages))]
        public double EntryValue
        {
            get 
            { 
                return entryValue; 
            }
            set
            {
                if (entryValue != value)
                {
                    entryValue = value;
                    OnPropertyChanged("EntryValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive tolerance.
        /// </summary>
        /// <value>The value of entry.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 1, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "AnalysisInstructionData_QCAnalysis_Tolerance", MessageTemplateResourceType = typeof(Messages))]
        public double TolerancePositive
        {
            get
            { 
                return tolerancePositive; 
            }
            set
            {
                if (tolerancePositive != value)
                {
                    tolerancePositive = value;
                    OnPropertyChanged("TolerancePositive");
                }
            }
        }

        /// <summary>
        /// Gets or sets the nagative tolerance.
        /// </summary>
        /// <value>The value of entry.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 1, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "AnalysisInstructionData_QCAnalysis_Tolerance", MessageTemplateResourceType = typeof(Messages))]
        public double ToleranceNegative
        {
            get
            { 
                return toleranceNegative; 
            }
            set
            {
                if (toleranceNegative != value)
                {
                    toleranceNegative = value;
                    OnPropertyChanged("ToleranceNegative");
                }
            }
        }
    }
}
