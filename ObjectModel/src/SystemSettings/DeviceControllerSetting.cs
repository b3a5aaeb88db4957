namespace Welrevia.ObjectModel.Models.SystemSettings
{
  using System;
  using Welrevia.ObjectModel.BaseClasses;

  /// <summary>Represents a device controller setting.</summary>
  /// <remarks>The key value pair is stored as string to avoid loading the settings and its assembly at startup.</remarks>
  [Serializable]
  public class DeviceControllerSetting : ModelBase
  {
    /// <summary>Stores the settings key.</summary>
    private string settingsKey;

    /// <summary>Stores the settings value.</summary>
    private string settingsValue;

    /// <summary>Initializes a new instance of the <see cref="DeviceControllerSetting"/> class.</summary>
    public DeviceControllerSetting()
    {
      // Both values start as empty strings rather than null. The setters still accept null.
      this.settingsKey = string.Empty;
      this.settingsValue = string.Empty;
    }

    /// <summary>Gets or sets the settings key.</summary>
    /// <value>The settings key.</value>
    public string SettingsKey
    {
      get { return settingsKey; }
      set
      {
        // Strings compare by text, so the event fires only when the text changes.
        if (settingsKey != value)
        {
          settingsKey = value;
          OnPropertyChanged("SettingsKey");
        }
      }
    }

    /// <summary>Gets or sets the settings value.</summary>
    /// <value>The settings value.</value>
    public string SettingsValue
    {
      get { return settingsValue; }
      set
      {
        if (settingsValue != value)
        {
          settingsValue = value;
          OnPropertyChanged("SettingsValue");
        }
      }
    }
  }
}
