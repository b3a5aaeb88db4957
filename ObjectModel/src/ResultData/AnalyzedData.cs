namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Resources;

    /// <summary>
    /// The data that the analysis of a sample yields: the applied instructions, the alignment indexes and the peaks.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AnalyzedDataRna))]
    public class AnalyzedData : ModelBase
    {
        private AnalysisInstructions appliedAnalysisInstructions;
        private int indexRelTime0;
        private int indexRelTime1;
        private PeakTable peakTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyzedData"/> class.
        /// </summary>
        public AnalyzedData()
        {
        }

        /// <summary>
        /// Gets or sets the analysis instructions that were applied.
        /// </summary>
        public AnalysisInstructions AppliedAnalysisInstructions
        {
            get { return this.appliedAnalysisInstructions; }

            set
            {
                if (this.appliedAnalysisInstructions != value)
                {
                    this.appliedAnalysisInstructions = value;
                    this.OnPropertyChanged("AppliedAnalysisInstructions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the data index of the lower alignment marker peak.
        /// </summary>
        public int IndexRelTime0
        {
            get { return this.indexRelTime0; }

            set
            {
                if (this.indexRelTime0 != value)
                {
                    this.indexRelTime0 = value;
                    this.OnPropertyChanged("IndexRelTime0");
                }
            }
        }

        /// <summary>
        /// Gets or sets the data index of the upper alignment marker peak.
        /// </summary>
        public int IndexRelTime1
        {
            get { return this.indexRelTime1; }

            set
            {
                if (this.indexRelTime1 != value)
                {
                    this.indexRelTime1 = value;
                    this.OnPropertyChanged("IndexRelTime1");
                }
            }
        }

        /// <summary>
        /// Gets or sets the table of the found peaks.
        /// </summary>
        public PeakTable PeakTable
        {
            get { return this.peakTable; }

            set
            {
                if (this.peakTable != value)
                {
                    this.peakTable = value;
                    this.OnPropertyChanged("PeakTable");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this analyzed data.
        /// </summary>
        /// <returns>The clone.</returns>
        public virtual AnalyzedData DeepClone()
        {
            return this.CloneMemoryEfficient();
        }

        /// <summary>
        /// Clones this analyzed data member by member, and its instructions and peak table deeply.
        /// </summary>
        /// <returns>The clone.</returns>
        protected AnalyzedData CloneMemoryEfficient()
        {
            AnalyzedData clone = (AnalyzedData)this.MemberwiseClone();
            clone.RemovePropertyChangedSubscription();
            clone.AppliedAnalysisInstructions = this.AppliedAnalysisInstructions != null ? this.AppliedAnalysisInstructions.DeepClone() : null;
            clone.PeakTable = this.PeakTable != null ? this.PeakTable.DeepClone() : null;
            return clone;
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.AppliedAnalysisInstructions == null)
            {
                results.AddResult(new ValidationResult(Messages.AnalyzedData_AppliedAnalysisInstructions_Missing, this, "AppliedAnalysisInstructions", string.Empty, null));
            }

            if (this.PeakTable == null)
            {
                results.AddResult(new ValidationResult(Messages.AnalyzedData_PeakTable_Missing, this, "PeakTable", string.Empty, null));
            }
            else
            {
                results.AddAllResults(this.PeakTable.Validate());
            }
        }
    }
}
