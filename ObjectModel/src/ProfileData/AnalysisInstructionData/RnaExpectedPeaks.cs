/*
 * Stores the expected 18S and 28S peak sizes for an RNA analysis, each with a percentage
 * tolerance, plus a tolerance for the alignment marker. Every setter stores a differing value and
 * raises a property-changed notification carrying the property name. Ranges are declared as
 * validator attributes and enforced only when the object is validated, so out-of-range values are
 * still stored.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
  [Serializable]
  [LicenseProvider(typeof(SharedLicenseProvider))]
  public class RnaExpectedPeaks : ModelBase
  {
    private int alignmentMarkerTolerancePercent;
    private int peak18SSize;
    private int peak18STolerancePercent;
    private int peak28SSize;
    private int peak28STolerancePercent;

    public RnaExpectedPeaks()
    {
      LicenseManager.Validate(GetType());
    }

    /// <summary>
    /// The lower bound is exclusive and the upper inclusive, so 1 to 100 passes and 0 fails, unlike
    /// the two peak tolerances, which also accept 0.
    /// </summary>
    [RangeValidator(0, RangeBoundaryType.Exclusive, 100, RangeBoundaryType.Inclusive, 
      MessageTemplateResourceName = "RnaExpectedPeaks_TolerancePercent", 
      MessageTemplateResourceType = typeof(Messages))]
    public int AlignmentMarkerTolerancePercent
    {
      get
      {
        return alignmentMarkerTolerancePercent;
      }
      set
      {
        if(alignmentMarkerTolerancePercent != value)
        {
          alignmentMarkerTolerancePercent = value;
          OnPropertyChanged("AlignmentMarkerTolerancePercent");
        }
      }
    }

    /// <summary>
    /// Any non-negative size passes: 0 is accepted and -1 fails.
    /// </summary>
    [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive,
      MessageTemplateResourceName = "RnaExpectedPeaks_Peak18_28STimeFactor",
      MessageTemplateResourceType = typeof(Messages))]
    public int Peak18SSize
    {
      get
      {
        return peak18SSize;
      }
      set
      {
        if(peak18SSize != value)
        {
          peak18SSize = value;
          OnPropertyChanged("Peak18SSize");
        }
      }
    }

    /// <summary>
    /// Inclusive at both ends, so 0 and 100 pass and 101 fails.
    /// </summary>
    [RangeValidator(0, RangeBoundaryType.Inclusive, 100, RangeBoundaryType.Inclusive, 
      MessageTemplateResourceName = "RnaExpectedPeaks_TolerancePercent",
      MessageTemplateResourceType = typeof(Messages))]
    public int Peak18STolerancePercent
    {
      get
      {
        return peak18STolerancePercent;
      }
      set
      {
        if(peak18STolerancePercent != value)
        {
          peak18STolerancePercent = value;
          OnPropertyChanged("Peak18STolerancePercent");
        }
      }
    }

    /// <summary>
    /// Shares its message resource with Peak18SSize, so a failure on either size shows the same
    /// text.
    /// </summary>
    [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive,
      MessageTemplateResourceName = "RnaExpectedPeaks_Peak18_28STimeFactor",
      MessageTemplateResourceType = typeof(Messages))]
    public int Peak28SSize
    {
      get
      {
        return peak28SSize;
      }
      set
      {
        if(peak28SSize != value)
        {
          peak28SSize = value;
          OnPropertyChanged("Peak28SSize");
        }
      }
    }

    [RangeValidator(0, RangeBoundaryType.Inclusive, 100, RangeBoundaryType.Inclusive, 
      MessageTemplateResourceName = "RnaExpectedPeaks_TolerancePercent",
      MessageTemplateResourceType = typeof(Messages))]
    public int Peak28STolerancePercent
    {
      get
      {
        return peak28STolerancePercent;
      }
      set
      {
        if(peak28STolerancePercent != value)
        {
          peak28STolerancePercent = value;
          OnPropertyChanged("Peak28STolerancePercent");
        }
      }
    }

    /// <summary>
    /// Casts the base Clone result; an InvalidCastException follows if it is not a
    /// RnaExpectedPeaks.
    /// </summary>
    public RnaExpectedPeaks DeepClone()
    {
      return (RnaExpectedPeaks)Clone();
    }
  }
}
