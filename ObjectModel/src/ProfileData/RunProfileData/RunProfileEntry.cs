/*
 * Ties a method to a set of plate rows, with a repeat count, a sample position and an optional
 * injection time override. Attribute validators require Repeats to be at least 1, keep the
 * injection time between 0 and 7200, and require a Method. The SelfValidation methods check the
 * row list and the method's validity, and ComplexValidation adds the method's own detailed
 * results. The row check runs only when HasProperSerialNumber is true, while the method checks run
 * regardless.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Collections;

namespace Welrevia.ObjectModel.Models.ProfileData.RunProfileData
{
    /// <summary>
    /// Defines the object which itches a sample on the plate with a right method
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    [HasSelfValidation()]
    public class RunProfileEntry : ModelBase
    {
        /// <summary>
        /// The member name that the validation results of the selected rows carry.
        /// </summary>
        public const string RUN_PROFILE_ENTRY_MEMBER_NAME_SELECTED_ROWS = "SelectedRows";

        /// <summary>
        /// Created once in the constructor and exposed without a setter, so callers change its
        /// contents rather than replace it.
        /// </summary>
        private WelreviaObservableList<RowId> selectedRows;
        private int repeats;

        private Method method;
        private SampleCoordinatesOnPlate samplePosition;
        /// <summary>
        /// Defaults to 0, the lower end of its 0 to 7200 range.
        /// </summary>
        private int overwrittenSampleInjectionTime;

        public RunProfileEntry()
            : base()
        {
            selectedRows = new WelreviaObservableList<RowId>(new List<RowId>());
            // Starts at 1, so a new entry already meets the Repeats range of 1 or more.
            repeats = 1;
        }

        /// <summary>
        /// Gets the value of the rows of a plate defined in the collection
        /// </summary>
        public WelreviaObservableList<RowId> SelectedRows
        {
            get { return selectedRows; }
        }

        /// <summary>
        /// Gets or sets the amount of times a specified run should be repeated
        /// </summary>
        [RangeValidator(1, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "RunProfileEntry_Repeats", MessageTemplateResourceType = typeof(Welrevia.ObjectModel.Resources.Messages))]
        public int Repeats
        {
            get { return repeats; }
            set
            {
                if (repeats != value)
                {
                    repeats = value;
                    OnPropertyChanged(() => this.Repeats);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for running Method
        /// </summary>
        [NotNullValidator(MessageTemplateResourceName = "RunProfileEntry_NoMethodSelected", MessageTemplateResourceType = typeof(Welrevia.ObjectModel.Resources.Messages))]
        public Method Method
        {
            get { return method; }
            set
            {
                if (method != value)
                {
                    method = value;
                    OnPropertyChanged(() => this.Method);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for a Sample position on plate
        /// </summary>
        public SampleCoordinatesOnPlate SamplePosition
        {
            get { return samplePosition; }
            set
            {
                if (samplePosition != value)
                {
                    samplePosition = value;
                    OnPropertyChanged(() => this.SamplePosition);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the time that the sample must be injected for this run
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 7200, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "RunProfileEntry_InjectionTime", MessageTemplateResourceType = typeof(Welrevia.ObjectModel.Resources.Messages))]
        public int OverwrittenSampleInjectionTime
        {
            get { return overwrittenSampleInjectionTime; }
            set
            {
                if (overwrittenSampleInjectionTime != value)
                {
                    overwrittenSampleInjectionTime = value;
                    OnPropertyChanged(() => this.OverwrittenSampleInjectionTime);
                }
            }
        }

        /// <summary>
        /// Hides rather than overrides the base DeepClone, so which copy method runs depends on the
        /// static type of the reference.
        /// </summary>
        public new RunProfileEntry DeepClone()
        {
            return (RunProfileEntry)Clone();
        }

        /// <summary>
        /// Checks the selected rows for repeats and for emptiness; every result names SelectedRows
        /// as the member.
        /// </summary>
        [SelfValidation()]
        public void CheckIfListOfRowsContainsDuplicates(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            string msg;

            if (HasProperSerialNumber)
            {
                /* Check for duplicates in the row list */

                HashSet<RowId> duplicatesCheckList = new HashSet<RowId>();

                // A row already seen gives one result for each further occurrence. Example: rows
                // A, B, A, A give two duplicate results for A. Equality is whatever HashSet uses
                // for RowId.
                foreach (RowId selectedRow in selectedRows)
                {
                    if (duplicatesCheckList.Contains(selectedRow))
                    {
                        msg = StringFormatter.Format(Welrevia.ObjectModel.Resources.Messages.RunProfileEntry_SelectedRowsContainsDuplicates, selectedRow);
                        results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(msg, this, this.GetPropertyName(() => this.SelectedRows), string.Empty, null));
                    }
                    else
                    {
                        duplicatesCheckList.Add(selectedRow);
                    }
                }

                /* Check for at least one selected row */
                if (selectedRows.Count == 0)
                {
                    // An empty list is reported separately, so an entry with no rows yields just
                    // this one result.
                    msg = Welrevia.ObjectModel.Resources.Messages.RunProfileEntry_NoRowSelected;
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(msg, this, this.GetPropertyName(() => this.SelectedRows), string.Empty, null));
                }
            }
        }

        [SelfValidation()]
        public void CheckForInvalidMethods(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // A null Method is left to the NotNullValidator on the property; only a method that is
            // present but invalid is reported here.
            if (Method != null && !Method.IsValid())
            {
                string msg = Welrevia.ObjectModel.Resources.Messages.RunProfileEntry_ContainsInvalidMethods;
                results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(msg, this, this.GetPropertyName(() => this.Method), string.Empty, null));
            }
        }

        protected override void ComplexValidation(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            base.ComplexValidation(results);

            // Appends the method's detailed validation results, so an invalid method is reported
            // both here and by the summary from CheckForInvalidMethods.
            if (Method != null)
                results.AddAllResults(Method.Validate());
        }
    }
}
