using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    /// <summary>
    /// Defines a number based model object for the resolution table. 
    /// Inherits from ResolutionTableCriteriaEntry
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class ResolutionTableCriteriaNumberEntry : ResolutionTableCriteriaEntry
    {
        private int entryValue;

        public ResolutionTableCriteriaNumberEntry()
            : base()
        {
            ResolutionCriteriaType = ResolutionCriteriaType.Number;
        }

        /// <summary>
        /// Gets or sets the EntryValue.
        /// </summary>
        /// <value>The EntryValue.</value>
        public int EntryValue
        {
            get { return entryValue; }
            set
            {
                if (entryValue != value)
                {
                    entryValue = value;
                    OnPropertyChanged(() => this.EntryValue);
                }
            }
        }
    }
}
