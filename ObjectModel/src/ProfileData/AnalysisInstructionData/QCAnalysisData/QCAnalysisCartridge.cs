/*
 * Holds the resolution table of a cartridge-level QC analysis, an observable list of resolution
 * criteria entries, and keeps it sorted and validated. SortResolutionTable orders the entries
 * through the private comparer, first by the text of their criteria type and then by their number
 * or relative-time value. ComplexValidation adds each entry's own validation results to those of
 * the base class.
 */
namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
  using System;
  using System.Collections.Generic;
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Welrevia.Utility.Collections;

  /// <summary>Contains instruction for a QC analysis on cartridge level.</summary>
  [Serializable]
  public abstract class QCAnalysisCartridge : QCAnalysis
  {
    /// <summary>Stores the resolution table for RNA type cartridges.</summary>
    private WelreviaObservableList<ResolutionTableCriteriaEntry> resolutionTable;

    /// <summary>Initializes a new instance of the <see cref="QCAnalysisCartridge" /> class.</summary>
    protected QCAnalysisCartridge()
    {
      // The table starts empty, so sorting and validation have nothing to do until entries are
      // added through the getter.
      this.resolutionTable = new WelreviaObservableList<ResolutionTableCriteriaEntry>(new List<ResolutionTableCriteriaEntry>());
    }

    /// <summary>Gets the resolution table – a list of gel-position specific resolution criteria.</summary>
    [ObjectCollectionValidator(typeof(ResolutionTableCriteriaEntry))]
    public WelreviaObservableList<ResolutionTableCriteriaEntry> ResolutionTable
    {
      get { return this.resolutionTable; }
    }

    /// <summary>Performs a deep clone of the object via a copy constructor.</summary>
    /// <returns>Returns a deep-cloned instance.</returns>
    public virtual QCAnalysisCartridgeRna DeepClone()
    {
      return (QCAnalysisCartridgeRna)this.Clone();
    }

    /// <summary>Sorts the resolution table by size</summary>
    public void SortResolutionTable()
    {
      // A list with zero or one entry is already in order, so Sort is skipped.
      if (this.resolutionTable != null && this.resolutionTable.Count > 1)
      {
        resolutionTable.Sort(new ResolutionTableComparer());
      }
    }

    /// <summary>
    /// The base results are gathered first and each entry's results are appended after them, so one
    /// result set covers the analysis and all of its criteria.
    /// </summary>
    protected override void ComplexValidation(ValidationResults results)
    {
      base.ComplexValidation(results);

      if (this.ResolutionTable != null)
      {
        foreach (ResolutionTableCriteriaEntry criteria in this.ResolutionTable)
        {
          results.AddAllResults(criteria.Validate());
        }
      }
    }

    private class ResolutionTableComparer : IComparer<ResolutionTableCriteriaEntry>
    {
      public int Compare(ResolutionTableCriteriaEntry x, ResolutionTableCriteriaEntry y)
      {
        int comparerValue = 0;

        if (x != null && y != null)
        {
          // Types are compared by their ToString text using ordinal, case-insensitive rules, so
          // the order follows their spelling and not any underlying enum value.
          comparerValue = string.Compare(x.ResolutionCriteriaType.ToString(), y.ResolutionCriteriaType.ToString(), StringComparison.OrdinalIgnoreCase);

          if (comparerValue == 0)
          {
            // Values are compared only when the types tie and both entries share a subtype. A
            // number entry against a relative-time entry, or any other pairing, stays 0 and counts
            // as equal. For example, two number entries of one type with values 3 and 7 give a
            // negative result, so 3 comes first.
            ResolutionTableCriteriaNumberEntry numberCriteria1 = x as ResolutionTableCriteriaNumberEntry;
            if (numberCriteria1 != null)
            {
              ResolutionTableCriteriaNumberEntry numberCriteria2 = y as ResolutionTableCriteriaNumberEntry;
              if (numberCriteria2 != null)
              {
                comparerValue = numberCriteria1.EntryValue.CompareTo(numberCriteria2.EntryValue);
              }
            }
            else 
            {
              ResolutionTableCriteriaReltimeEntry time1 = x as ResolutionTableCriteriaReltimeEntry;
              if (time1 != null)
              {
                ResolutionTableCriteriaReltimeEntry time2 = y as ResolutionTableCriteriaReltimeEntry;
                if (time2 != null)
                {
                  comparerValue = time1.EntryValue.CompareTo(time2.EntryValue);
                }
              }
            }
          }
        }
        else
        {
          // A null sorts before any entry, and two nulls count as equal.
          if (x == null && y == null)
          {
            comparerValue = 0;
          }
          else if (x == null)
          {
            comparerValue = -1;
          }
          else
          {
            comparerValue = 1;
          }
        }

        return comparerValue;
      }
    }
  }
}
