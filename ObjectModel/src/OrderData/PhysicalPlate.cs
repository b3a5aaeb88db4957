/*
 * Models one physical plate as an identifier plus an observable list of rows, and checks both
 * through the Enterprise Library validation framework. A validator run calls the two
 * SelfValidation methods, which require each defined RowId to appear exactly once and the plate id
 * to be usable as a file name. ComplexValidation adds each row's own results, and
 * GetPhysicalRowById searches the same list these checks inspect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.OrderData
{
    [Serializable]
    [HasSelfValidation]
    public class PhysicalPlate : ModelBase
    {
        #region Private members

        private string plateId;
        private WelreviaObservableList<PhysicalRow> physicalRows;
        #endregion

        #region COn-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalPlate"/> class.
        /// </summary>
        public PhysicalPlate()
        {
            // The list starts empty and PhysicalRows has no setter, so callers add rows to this
            // one instance rather than replacing it.
            physicalRows = new WelreviaObservableList<PhysicalRow>(new List<PhysicalRow>());
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the plate id.
        /// </summary>
        public string PlateId
        {
            get { return this.plateId; }
            set
            {
                // String inequality compares contents, so assigning an equal string raises no
                // PlateId notification.
                if(this.plateId != value)
                {
                    this.plateId = value;
                    OnPropertyChanged("PlateId");
                }
            }
        }

        /// <summary>
        /// Gets the physical rows.
        /// </summary>
        public WelreviaObservableList<PhysicalRow> PhysicalRows
        {
            get { return physicalRows; }
        }

        #endregion
        /// <summary>Gets a deep clone of the current instance.</summary>
        /// <remarks>A deep clone of an object is a copy of this instance with all references pointing to deep clones of itself.</remarks>
        /// <returns>A deep clone of this instance.</returns>
        public PhysicalPlate DeepClone()
        {
            // The explicit cast throws InvalidCastException if Clone returns anything other than a
            // PhysicalPlate.
            return (PhysicalPlate)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            // Validating the plate also reports problems inside rows, because each row's results
            // are merged into the plate's results.
            foreach(PhysicalRow row in PhysicalRows) results.AddAllResults(row.Validate());
        }
        public PhysicalRow GetPhysicalRowById(RowId id)
        {
            // Linear search returning the first row with a matching RowId, or null when none
            // matches; with duplicate ids, later rows are never returned.
            foreach(PhysicalRow row in physicalRows)
                if(row.RowId == id) return row;
            return null;
        }

        [SelfValidation]
        public void ValidateIntegrityOfRows(ValidationResults results)
        {
            Dictionary<RowId, bool> rowIdFound = new Dictionary<RowId, bool>();
            // Every value the enum defines starts as unseen, so values no row matches stay false
            // for the missing-row pass below.
            foreach(RowId rowId in Enum.GetValues(typeof(RowId))) 
                rowIdFound.Add(rowId, false);
            string message;
            foreach(PhysicalRow physicalRow in PhysicalRows)
            {
                // A RowId outside the enum's defined values, such as a cast integer, is reported
                // as unknown instead of being counted.
                if(rowIdFound.ContainsKey(physicalRow.RowId))
                {
                    // The first row with an id marks it seen; each further row with that id adds
                    // one not-unique result, so three rows sharing an id give two results.
                    if (!rowIdFound[physicalRow.RowId]) rowIdFound[physicalRow.RowId] = true;
                    else
                    {
                        message = StringFormatter.Format(Messages.PhysicalPlate_RowIsNotUnique, physicalRow.RowId);
                        results.AddResult(new ValidationResult(message, this, "PhysicalRows", String.Empty, null));
                    }
                }
                else
                {
                    message = StringFormatter.Format(Messages.PhysicalPlate_UnknownRowId, physicalRow.RowId);
                    results.AddResult(new ValidationResult(message, this, "PhysicalRows", String.Empty, null));
                }
            }
            // Each defined id still unseen adds a row-does-not-exist result, so a plate with no
            // rows gets one result per enum value.
            foreach (RowId physicalRow in rowIdFound.Keys)
            {
                if (!rowIdFound[physicalRow])
                {
                    message = StringFormatter.Format(Messages.PhysicalPlate_RowDoesNotExist, physicalRow);
                    results.AddResult(new ValidationResult(message, this, "PhysicalRows", String.Empty, null));
                }
            }
        }
        [SelfValidation]
        public void CheckPlateIdForInvalidCharacters(ValidationResults results)
        {
            // Ordinal comparison keeps the prefix and suffix tests independent of culture.
            if (PlateId == null ||
                PlateId.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
                PlateId.EndsWith(ApplicationConstants.CURRENT_FOLDER, StringComparison.Ordinal) ||
                PlateId.StartsWith(ApplicationConstants.UP_ONE_FOLDER, StringComparison.Ordinal))
            {
                // Intersect yields distinct characters, so "a/b/c" lists one slash; a null id
                // becomes an empty string so Intersect does not throw, and the list can be empty
                // when only the prefix or suffix test failed.
                string message = StringFormatter.Format(Messages.PlateId_InvalidCharacters, PlateId, string.Concat(System.Linq.Enumerable.Intersect(PlateId ?? String.Empty, Path.GetInvalidFileNameChars())));
                results.AddResult(new ValidationResult(message, this, "PlateId", String.Empty, null));
            }
        }
    }
}
