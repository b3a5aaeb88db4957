/*
 * Holds the import sample infos of one row, one per column, and checks them. A lookup returns the
 * entry for a column. Validation runs each entry's own validation, then the self-validation method
 * requires every ColumnId enum value to appear exactly once. It reports duplicates, values outside
 * the enum and columns with no entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.OrderData.ExternalObjects
{
  [LicenseProvider(typeof(SharedLicenseProvider))]
  [HasSelfValidation]
  public partial class InfoRow : ModelBase
  {
    private List<ImportSampleInfo> importSampleInfos;

    public InfoRow()
    {
      LicenseManager.Validate(GetType());
      importSampleInfos = new List<ImportSampleInfo>();
    }

    /// <summary>
    /// Returns the live list, so changes made by callers go straight into this row and its
    /// validation.
    /// </summary>
    public List<ImportSampleInfo> ImportSampleInfos
    {
      get
      {
        return importSampleInfos;
      }
    }

    /// <summary>
    /// Scans in list order and returns the first match, or null when no entry has that column.
    /// </summary>
    public ImportSampleInfo GetImportSampleInfoByColumnId(ColumnId columnId)
    {
      ImportSampleInfo requestedImportSampleInfo = null;

      foreach(ImportSampleInfo importSampleInfo in importSampleInfos)
      {
        if(columnId == importSampleInfo.ColumnId)
        {
          requestedImportSampleInfo = importSampleInfo;
          break;
        }
      }
      return requestedImportSampleInfo;
    }

    public InfoRow DeepClone()
    {
      return (InfoRow)Clone();
    }

    protected override void ComplexValidation(ValidationResults results)
    {
      base.ComplexValidation(results);
      foreach(ImportSampleInfo importSampleInfo in ImportSampleInfos)
        results.AddAllResults(importSampleInfo.Validate());
    }

    [SelfValidation]
    public void ValidateIntegrityOfColumns(ValidationResults results)
    {
      // Starts every defined ColumnId as unseen, so each one can be marked once and checked at the
      // end.
      Dictionary<ColumnId, bool> knownColumns = new Dictionary<ColumnId, bool>();
      foreach(ColumnId columnId in Enum.GetValues(typeof(ColumnId)))
        knownColumns.Add(columnId, false);

      string message;
      foreach(ImportSampleInfo importSampleInfo in ImportSampleInfos)
      {
        ColumnId columnId = importSampleInfo.ColumnId;
        // A ColumnId holding a number the enum does not define is missing from the map and is
        // reported as unknown.
        if(knownColumns.ContainsKey(columnId))
        {
          if(knownColumns[columnId] == false)
            knownColumns[columnId] = true;
          else
          {
            message = StringFormatter.Format(Messages.InfoRow_ColumnIsNotUnique, columnId, RowId);
            results.AddResult(new ValidationResult(message, this, "?", string.Empty, null));
          }
        }
        else
        {
          message = StringFormatter.Format(Messages.InfoRow_UnknownColumnId, columnId, RowId);
          results.AddResult(new ValidationResult(message, this, "?", string.Empty, null));
        }
      }

      // Any value still unseen has no entry; with values A and B and entries A, A, this reports A
      // as not unique and B as missing.
      foreach(ColumnId columnId in knownColumns.Keys)
        if(knownColumns[columnId] == false)
        {
          message = StringFormatter.Format(Messages.InfoRow_ColumnDoesNotExist, columnId, RowId);
          results.AddResult(new ValidationResult(message, this, "?", string.Empty, null));
        }
    }
  }
}
