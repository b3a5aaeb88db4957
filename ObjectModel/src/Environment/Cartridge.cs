namespace Welrevia.ObjectModel.Models.Environment
{
  using System;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using Welrevia.ObjectModel.BaseClasses;
  using Welrevia.ObjectModel.Resources;
  using Welrevia.Utility.Internationalization;

  /// <summary>Represents a cartridge.</summary>
  [Serializable]
  public class Cartridge : ModelBase
  {
    /// <summary>Stores the cartridge id.</summary>
    private string cartridgeId;

    /// <summary>Stores the expiration date.</summary>
    private DateTime expirationDate;

    /// <summary>Stores the cartridge type.</summary>
    private CartridgeType cartridgeType;

    /// <summary>Stores the calibration data header and details.</summary>
    private CartridgeCalibrationData cartridgeCalibrationData;

    /// <summary>Stores the number of remaining runs.</summary>
    private int remainingNumberRuns;

    /// <summary>Stores the number of remaining calibration.</summary>
    private int remainingNumberCalibration;

    /// <summary>Initializes a new instance of the <see cref="Cartridge" /> class.</summary>
    public Cartridge()
    {
    }

    /// <summary>Gets or sets the remaining number of runs.</summary>
    /// <value>The number of runs.</value>
    [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Exclusive, MessageTemplateResourceName = "CartridgeSmartkey_RemainingNumberRuns", MessageTemplateResourceType = typeof(Messages))]
    public int RemainingNumberRuns
    {
      get { return this.remainingNumberRuns; }

      set
      {
        // The setter raises PropertyChanged only when the value actually changes. The range check
        // is not applied here: a negative value is stored and only reported by validation. Because
        // the upper bound excludes int.MaxValue, that value fails validation too.
        if (this.remainingNumberRuns != value)
        {
          this.remainingNumberRuns = value;
          this.OnPropertyChanged("RemainingNumberRuns");
        }
      }
    }

    /// <summary>Gets or sets the remaining number of calibrations.</summary>
    /// <value>The number of calibrations.</value>
    [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Exclusive, MessageTemplateResourceName = "CartridgeSmartkey_RemainingNumberCalibration", MessageTemplateResourceType = typeof(Messages))]
    public int RemainingNumberCalibration
    {
      get { return this.remainingNumberCalibration; }

      set
      {
        if (this.remainingNumberCalibration != value)
        {
          this.remainingNumberCalibration = value;
          this.OnPropertyChanged("RemainingNumberCalibration");
        }
      }
    }

    /// <summary>Gets or sets the cartridge id.</summary>
    /// <value>The cartridge id.</value>
    public string CartridgeId
    {
      get { return this.cartridgeId; }

      set
      {
        // String != compares text, not references. Assigning an equal string that is a different
        // instance raises no event.
        if (this.cartridgeId != value)
        {
          this.cartridgeId = value;
          this.OnPropertyChanged("CartridgeId");
        }
      }
    }

    /// <summary>Gets or sets the expiration date.</summary>
    /// <value>The expiration date.</value>
    public DateTime ExpirationDate
    {
      get { return this.expirationDate; }

      set
      {
        // DateTime equality compares ticks only. A value that differs only in Kind counts as
        // unchanged and raises no event.
        if (this.expirationDate != value)
        {
          this.expirationDate = value;
          this.OnPropertyChanged("ExpirationDate");
        }
      }
    }

    /// <summary>Gets or sets the cartridge type.</summary>
    public CartridgeType CartridgeType
    {
      get { return this.cartridgeType; }

      set
      {
        if (this.cartridgeType != value)
        {
          this.cartridgeType = value;
          this.OnPropertyChanged("CartridgeType");
        }
      }
    }

    /// <summary>Gets or sets the calibration data header and details</summary>
    public CartridgeCalibrationData CartridgeCalibrationData
    {
      get { return this.cartridgeCalibrationData; }

      set
      {
        if (this.cartridgeCalibrationData != value)
        {
          this.cartridgeCalibrationData = value;
          this.OnPropertyChanged("CartridgeCalibrationData");
        }
      }
    }

    /// <summary>Performs a deep clone of the object via a copy constructor.</summary>
    /// <returns>Returns a deep-cloned instance.</returns>
    public Cartridge DeepClone()
    {
      // The cast throws InvalidCastException if Clone returns an object that is not a Cartridge.
      return (Cartridge)this.Clone();
    }

    /// <summary>Returns a user readable text of the smart key. This method is intended to be used in the GUI.</summary>
    /// <returns>Returns the readable text of the smart key.</returns>
    public override string ToString()
    {
      // The placeholders are, in order: id, short date, type name, remaining runs, remaining
      // calibrations. Only a null id takes this branch; an empty id falls through to the later
      // branches. An unset expiration date prints as DateTime.MinValue in the current culture's
      // short format.
      if (this.cartridgeId == null)
      {
        // With no id, the type name is left blank even if a type is set.
        return StringFormatter.Format(
          Messages.Cartridge_ToString,
          string.Empty,
          this.expirationDate.ToShortDateString(),
          string.Empty,
          this.remainingNumberRuns,
          this.remainingNumberCalibration);
      }
      else if (this.cartridgeType == null)
      {
        // Here the id is known but the type is null, so the type name is blank rather than
        // dereferencing a null type.
        return StringFormatter.Format(
          Messages.Cartridge_ToString,
          this.cartridgeId,
          this.expirationDate.ToShortDateString(),
          string.Empty,
          this.remainingNumberRuns,
          this.remainingNumberCalibration);
      }
      else
      {
        return StringFormatter.Format(
          Messages.Cartridge_ToString,
          this.cartridgeId,
          this.expirationDate.ToShortDateString(),
          this.cartridgeType.Name,
          this.remainingNumberRuns,
          this.remainingNumberCalibration);
      }
    }
  }
}
