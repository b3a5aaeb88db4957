namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.Models.Utilities;
    using Messages = Welrevia.ObjectModel.Resources.Messages;

    /// <summary>
     /// This is a nucleotide entry used to define or isolate peaks within an electropherogram.  
     /// The nucleotides biological length is used to sort or group peaks and identify if they 
     /// are qualified to be counted as peak within the electropherogram.
     /// </summary>
    [Serializable]
    public class BinaryPeakDefinitionSizeEntry : BinaryPeakDefinitionEntry
    {
        #region Fields

        private int size;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BinaryPeakDefinitionSizeEntry class.
        /// </summary>
        public BinaryPeakDefinitionSizeEntry()
            : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "Global_Size", MessageTemplateResourceType = typeof(Messages))]
        public int Size
        {
            get
            {
                return this.size;
            }

            set
            {
                if (this.size != value)
                {
                    this.size = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        #endregion
    }
}
