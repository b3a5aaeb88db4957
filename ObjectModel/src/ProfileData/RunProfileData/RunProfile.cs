namespace Welrevia.ObjectModel.Models.ProfileData.RunProfileData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// A run profile: the entries (method, rows, repeats) that a run executes, and what a standard user may change.
    /// </summary>
    [Serializable]
    public class RunProfile : ModelBase
    {
        private readonly WelreviaObservableList<RunProfileEntry> runProfileEntryList;
        private bool isMarkerDefinitionAllowedForStandardUser;
        private bool isRowSelectionAllowedForStandardUser;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfile"/> class.
        /// </summary>
        public RunProfile()
        {
            this.runProfileEntryList = new WelreviaObservableList<RunProfileEntry>(new List<RunProfileEntry>());
        }

        /// <summary>
        /// Gets the entries of the run profile.
        /// </summary>
        public WelreviaObservableList<RunProfileEntry> RunProfileEntryList
        {
            get { return this.runProfileEntryList; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a standard user may define the marker position.
        /// </summary>
        public bool IsMarkerDefinitionAllowedForStandardUser
        {
            get { return this.isMarkerDefinitionAllowedForStandardUser; }

            set
            {
                if (this.isMarkerDefinitionAllowedForStandardUser != value)
                {
                    this.isMarkerDefinitionAllowedForStandardUser = value;
                    this.OnPropertyChanged("IsMarkerDefinitionAllowedForStandardUser");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a standard user may select the rows.
        /// </summary>
        public bool IsRowSelectionAllowedForStandardUser
        {
            get { return this.isRowSelectionAllowedForStandardUser; }

            set
            {
                if (this.isRowSelectionAllowedForStandardUser != value)
                {
                    this.isRowSelectionAllowedForStandardUser = value;
                    this.OnPropertyChanged("IsRowSelectionAllowedForStandardUser");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RunProfile"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RunProfile DeepClone()
        {
            return (RunProfile)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.RunProfileEntryList.Count == 0)
            {
                results.AddResult(new ValidationResult(Messages.RunProfile_RunProfileEntryListEmpty, this, "RunProfileEntryList", string.Empty, null));
            }

            foreach (RunProfileEntry entry in this.RunProfileEntryList)
            {
                results.AddAllResults(entry.Validate());
            }
        }
    }
}
