namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
  using System;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Welrevia.ObjectModel.BaseClasses;
  using Welrevia.ObjectModel.Resources;

  /// <summary>Provides the instruction to compute endpoint threshold.</summary>
  [Serializable]
  public class ParameterPositiveThreshold : ModelBase
  {
    /// <summary>Defines the name of the parameter positive threshold.</summary>
    public const string Name = "ParameterPositiveThreshold";

    /// <summary>Stores the analysis starting limit.</summary>
    private float start;

    /// <summary>Stores the parameter positive threshold value.</summary>
    private float thresholdValue;

    /// <summary>Stores the threshold value type.</summary>
    private ThresholdType thresholdValueType;

    /// <summary>Initializes a new instance of the <see cref="ParameterPositiveThreshold" /> class.</summary>
    public ParameterPositiveThreshold()
    {
    }

    /// <summary>Gets or sets the analysis starting limit.</summary>
    /// <value>The analysis starting limit.</value>
    [RangeValidator(0f, RangeBoundaryType.Inclusive, 99.99f, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "AnalysisInstructionData_AnalysisStartingLimit", MessageTemplateResourceType = typeof(Messages))]
    public float Start
    {
      get { return this.start; }

      set
      {
        // Float != treats NaN as unequal to itself, so repeatedly assigning NaN raises an event
        // each time. 0f and -0f count as equal. The 0 to 99.99 range is enforced only by
        // validation, not by this setter.
        if (this.start != value)
        {
          this.start = value;
          this.OnPropertyChanged("Start");
        }
      }
    }

    /// <summary>Gets or sets the parameter positive threshold value.</summary>
    /// <value>The parameter positive threshold value.</value>
    public float ThresholdValue
    {
      get { return this.thresholdValue; }

      set
      {
        // No range validator applies to this property, so any float is accepted, including
        // negative values and NaN.
        if (this.thresholdValue != value)
        {
          this.thresholdValue = value;
          this.OnPropertyChanged("ThresholdValue");
        }
      }
    }

    /// <summary>Gets or sets the threshold value type.</summary>
    /// <value>The threshold value type.</value>
    public ThresholdType ThresholdValueType
    {
      get { return this.thresholdValueType; }

      set
      {
        if (this.thresholdValueType != value)
        {
          this.thresholdValueType = value;
          this.OnPropertyChanged("ThresholdValueType");
        }
      }
    }

    /// <summary>Performs a deep clone of the parameter positive threshold object.</summary>
    /// <returns>Returns a deep-cloned instance.</returns>
    public ParameterPositiveThreshold DeepClone()
    {
      // The cast throws InvalidCastException if Clone returns an object that is not a
      // ParameterPositiveThreshold.
      return (ParameterPositiveThreshold)this.Clone();
    }
  }
}
