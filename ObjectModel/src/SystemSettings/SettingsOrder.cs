/*
 * Holds three order-entry permission flags telling whether a user may provide used buffer lot ids,
 * used marker lot ids and sample information. Each setter stores a differing value and raises a
 * property-changed notification named after the property. It declares no validators of its own;
 * Settings exposes an instance as SettingsOrder and includes its Validate results in its own
 * validation.
 */
using System;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;


namespace Welrevia.ObjectModel.Models.SystemSettings
{
  [Serializable]
  [LicenseProvider(typeof(SharedLicenseProvider))]
  public class SettingsOrder : ModelBase
  {
    private bool canUserProvideUsedBufferLotIds;
    private bool canUserProvideUsedMarkerLotIds;
    private bool canUserProvideSampleInformation;

    public SettingsOrder()
    {
      LicenseManager.Validate(GetType());
    }

		public bool CanUserProvideUsedBufferLotIds
		{
			get
			{
				return canUserProvideUsedBufferLotIds;
			}
			set
			{
				if (canUserProvideUsedBufferLotIds != value)
				{
          canUserProvideUsedBufferLotIds = value;
          OnPropertyChanged("CanUserProvideUsedBufferLotIds");
        }
			}
		}

		public bool CanUserProvideUsedMarkerLotIds
		{
			get
			{
				return canUserProvideUsedMarkerLotIds;
			}
			set
			{
				if (canUserProvideUsedMarkerLotIds != value)
				{
          canUserProvideUsedMarkerLotIds = value;
          OnPropertyChanged("CanUserProvideUsedMarkerLotIds");
        }
			}
		}

		public bool CanUserProvideSampleInformation
		{
			get
			{
				return canUserProvideSampleInformation;
			}
			set
			{
				if (canUserProvideSampleInformation != value)
				{
          canUserProvideSampleInformation = value;
          OnPropertyChanged("CanUserProvideSampleInformation");
        }
			}
		}

    /// <summary>
    /// Returns the base Clone result cast to SettingsOrder.
    /// </summary>
    public SettingsOrder DeepClone()
    {
      return (SettingsOrder)Clone();
    }
  }
}
