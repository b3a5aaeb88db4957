namespace Welrevia.ObjectModel.Models.OrderData
{
  using System;
  using System.Collections.Generic;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Welrevia.ObjectModel.BaseClasses;
  using Welrevia.ObjectModel.Models.Utilities;
  using Welrevia.ObjectModel.Resources;
  using Welrevia.Utility.Internationalization;

  /// <summary>A class that represents a physical row of an instrument.</summary>
  [Serializable]
  [HasSelfValidation]
  public class PhysicalRow : ModelBase
  {
    /// <summary>Stores the row identifier.</summary>
    private RowId rowId;

    /// <summary>Stores the physical samples.</summary>
    private List<PhysicalSample> physicalSamples;

    /// <summary>Stores a value indicating wether a row is manually excluded.</summary>
    private bool rowIsManuallyExcluded;

    /// <summary>Initializes a new instance of the <see cref="PhysicalRow" /> class.</summary>
    public PhysicalRow()
    {
      // The list is created here and has no setter, so within this class it is never replaced.
      // Callers add or remove samples directly, and doing so raises no PropertyChanged on the row.
      this.physicalSamples = new List<PhysicalSample>();
      this.rowId = RowId.A;
    }

    /// <summary>Gets or sets the row id.</summary>
    /// <value>The identifier of the row.</value>
    public RowId RowId
    {
      get { return this.rowId; }

      set
      {
        if (this.rowId != value)
        {
          this.rowId = value;
          this.OnPropertyChanged("RowId");
        }
      }
    }

    /// <summary>Gets the physical samples.</summary>
    /// <remarks>It is the caller's responsibility to ensure that the instance is added to the appropriate order project model structure.</remarks>
    /// <value>The collection of physical samples.</value>
    public List<PhysicalSample> PhysicalSamples
    {
      get { return this.physicalSamples; }
    }

    /// <summary>Returns PhysicalSample by ColumnId</summary>
    /// <param name="columnId">The column identifier.</param>
    /// <returns>Returns the matching physical sample or null.</returns>
    public PhysicalSample GetPhysicalSampleByColumnId(ColumnId columnId)
    {
      PhysicalSample physicalSampleResult = null;

      // This returns the first sample with the column, or null if there is none. If a column is
      // duplicated, which ValidateIntegrityOfColumns reports, the later samples for it are never
      // returned.
      foreach (PhysicalSample physicalSample in PhysicalSamples)
      {
        if (columnId == physicalSample.ColumnId)
        {
          physicalSampleResult = physicalSample;
          break;
        }
      }

      return physicalSampleResult;
    }

    /// <summary>Gets or sets a value indicating wether a row is manually excluded.</summary>
    /// <value><c>true</c> if it is manually excluded; otherwise, <c>false</c>.</value>
    public bool RowIsManuallyExcluded
    {
      get { return this.rowIsManuallyExcluded; }

      set
      {
        if (this.rowIsManuallyExcluded != value)
        {
          this.rowIsManuallyExcluded = value;
          this.OnPropertyChanged("RowIsManuallyExcluded");
        }
      }
    }

    /// <summary>Performs a deep clone of the object via a copy constructor.</summary>
    /// <returns>Returns a deep-cloned instance.</returns>
    public PhysicalRow DeepClone()
    {
      return (PhysicalRow)this.Clone();
    }

    protected override void ComplexValidation(ValidationResults results)
    {
      // Base validation runs first. Then each sample's own results are appended to the same
      // collection.
      base.ComplexValidation(results);

      foreach (var physicalSample in this.PhysicalSamples)
      {
        results.AddAllResults(physicalSample.Validate());
      }
     }

    /// <summary>
    /// Each ColumnId value must appear exactly once in the row. For example, if ColumnId has three
    /// values and the samples use the first, the first again and the second, the result is one
    /// not-unique error for the first and one does-not-exist error for the third.
    /// </summary>
    [SelfValidation]
    public void ValidateIntegrityOfColumns(ValidationResults results)
    {
      // Create a dictionary which indicates wether a column is used in this row
      var columnsUsedInRow = new Dictionary<ColumnId, bool>();
      // Enum.GetValues also returns aliased names. If two ColumnId names shared a value, Add would
      // throw ArgumentException for the duplicate key.
      foreach (ColumnId value in System.Enum.GetValues(typeof(ColumnId))) 
      {
        columnsUsedInRow.Add(value, false);
      }

      // Check for every found physical sample wether the column is used several times or is used be defined in the dictionary. 
      foreach (var physicalSample in PhysicalSamples)
      {
        var columnId = physicalSample.ColumnId;
        // This check is false for integers cast to ColumnId that match no defined value.
        if (columnsUsedInRow.ContainsKey(columnId))
        {
          // Column is defined
          if (!columnsUsedInRow[columnId])
          {
            // First time we found this column --> Everything is ok and we set it to true to indicate that we already found this column.
            columnsUsedInRow[columnId] = true;
          }
          else 
          {
            // We found this column twice --> Add a validation error. 
            var integrityOfColumnsError = StringFormatter.Format( 
              Messages.PhysicalRow_ColumnIsNotUnique, 
              columnId, 
              this.RowId);

            // A column used three times yields two errors here, one for each repeat after the
            // first.
            results.AddResult(
              new ValidationResult(
                integrityOfColumnsError,
                this,
                "ColumnId",
                string.Empty,
                null));

          }
        }
        else
        {
          // ColumnId in a physicalSample which isn't defined --> Add a validation error
          var physicalSampleWithUnknownColumnIdError = StringFormatter.Format( 
            Messages.PhysicalRow_UnknownColumnId,
            columnId, 
            this.RowId);

          results.AddResult(
            new ValidationResult(
              physicalSampleWithUnknownColumnIdError,
              this,
              "ColumnId",
              string.Empty,
              null));
        }
      }

      // Validate that every Column exists.
      foreach (ColumnId key in columnsUsedInRow.Keys)
      {
        // This loop runs after all samples are checked, so an empty row reports every column as
        // missing.
        if (!columnsUsedInRow[key])
        {
          var physicalSampleWithUnknownColumnIdError = StringFormatter.Format( 
            Messages.PhysicalRow_ColumnDoesNotExist,
            key, 
            this.RowId);

          results.AddResult(
            new ValidationResult(
              physicalSampleWithUnknownColumnIdError,
              this,
              "ColumnId",
              string.Empty,
              null));
        }
      }
    }
  }
}
