using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;


namespace Welrevia.ObjectModel.Models.OrderData.ExternalObjects
{
    /// <summary>
    /// Describes a QXDx InfoPlate
    /// </summary>
    [HasSelfValidation]
    public class InfoPlate : ModelBase
    {
        #region File Scope Data Members
        /// <summary>
        /// PlateId stays null until assigned; the length check accepts null as well as 0 to 255
        /// characters.
        /// </summary>
        private string plateId;
        private List<InfoRow> infoRows;
        #endregion

        /// <summary>
        /// Initializes a new instance of the InfoPlate class
        /// </summary>
        public InfoPlate()
        {
            // The list always exists and InfoRows has no setter, so callers add and remove rows on
            // this same instance.
            this.infoRows = new List<InfoRow>();
        }

        /// <summary>
        /// Gets or sets the identification of the InfoPlate
        /// </summary>
        [StringLengthValidator(0, 255, MessageTemplateResourceName = "InfoPlate_PlateIdLength", MessageTemplateResourceType = typeof(Messages))]
        public string PlateId
        {
            get
            {
                return this.plateId;
            }
            set
            {
                if (this.plateId != value)
                {
                    this.plateId = value;
                }
            }
        }

        /// <summary>
        /// Gets the list of sample information to be shown on the report
        /// </summary>
        public List<InfoRow> InfoRows
        {
            get
            {
                return this.infoRows;
            }
        }

        /// <summary>
        /// Finds information row by RowId.
        /// </summary>
        /// <param name="rowId">id to look up</param>
        /// <returns>InfoRow found, otherwise null</returns>
        public InfoRow GetInfoRowById(RowId rowId)
        {
            InfoRow result = null;

            // Returns the first match, so later rows with the same RowId are never found. Returns
            // null on an empty list or when nothing matches.
            foreach (InfoRow row in this.infoRows)
            {
                if (rowId == row.RowId)
                {
                    result = row;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public InfoPlate DeepClone()
        {
            return (InfoPlate)this.Clone();
        }

        /// <summary>
        /// Validates across objects
        /// </summary>
        /// <param name="results">Ref to ValidationResults to which all error descriptions are to appended</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            // Base checks run first, then each row's own results are appended.
            base.ComplexValidation(results);

            foreach (InfoRow row in this.InfoRows)
            {
                results.AddAllResults(row.Validate());
            }
        }

        /// <summary>
        /// Checks: 
        ///     a) Each InfoRow is unique
        ///     b) Every InfoRow is with valid RowId
        ///     c) Every RowId has its corresponding InfoRow
        /// </summary>
        /// <param name="results">ref to ValidationResults to which any error descriptions are to be appended(if failed check)</param>
        [SelfValidation]
        public void ValidateIntegrityOfRows(ValidationResults results)
        {
            // While Lims.IsActive, none of the row checks below run and nothing is added.
            if (Lims.IsActive)
            {
                return;
            }

            // Every declared RowId starts as false and is set to true when a row with that id is
            // seen. Add throws if RowId ever gives two names the same value, since GetValues
            // returns one entry per name.
            Dictionary<RowId, bool> rowExistenceFlags = new Dictionary<RowId, bool>();

            foreach (RowId key in Enum.GetValues(typeof(RowId)))
            {
                rowExistenceFlags.Add(key, false);
            }

            foreach (InfoRow infoRow in this.InfoRows)
            {
                // A RowId outside the declared values, such as a cast integer, has no key and is
                // reported as unknown.
                if (rowExistenceFlags.ContainsKey(infoRow.RowId))
                {
                    // Every extra occurrence is reported on its own, so three rows with one id
                    // give two errors.
                    if (rowExistenceFlags[infoRow.RowId])
                    {
                        string errMsg = StringFormatter.Format(Messages.InfoPlate_RowIsNotUnique, infoRow.RowId);

                        results.AddResult(new ValidationResult(errMsg, this, string.Empty, string.Empty, null));
                    }
                    else
                    {
                        rowExistenceFlags[infoRow.RowId] = true;
                    }
                }
                else
                {
                    string errMsg = StringFormatter.Format(Messages.InfoPlate_UnknownRowId, infoRow.RowId);

                    results.AddResult(new ValidationResult(errMsg, this, string.Empty, string.Empty, null));
                }
            }

            // Ids still false are missing, so an empty InfoRows reports every RowId.
            foreach (RowId rowId in rowExistenceFlags.Keys)
            {
                if (!rowExistenceFlags[rowId])
                {
                    string errMsg = StringFormatter.Format(Messages.InfoPlate_RowDoesNotExist, rowId);

                    results.AddResult(new ValidationResult(errMsg, this, string.Empty, string.Empty, null));
                }
            }
        }
    }
}
