namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using System.Collections.Generic;

    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// Represents settings for the internal DeviceController.
    /// </summary>
    [Serializable]
    public class SettingsDeviceController : ModelBase, IPersistable
    {
        #region Constants
        /// <summary>
        ///   The name of the device controller.
        /// </summary>
        public const string NameKey = "Name";
        #endregion

        #region Member
        private List<DeviceControllerSetting> settings;
        private string name;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsDeviceController"/> class.
        /// </summary>
        public SettingsDeviceController()
        {
            // The list is created once and never replaced. Settings hands out this same instance,
            // so callers can add or remove entries directly.
            this.settings = new List<DeviceControllerSetting>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// 
        /// <value>
        /// The list of settings
        /// </value>
        public List<DeviceControllerSetting> Settings
        {
            get
            {
                return this.settings;
            }
        }

        #endregion

        #region Method
 
        /// <summary>
        /// Returns the value of a specific key
        /// </summary>
        /// 
        /// <param name="key">The key of the setting.</param>
        /// 
        /// <returns>value of the setting</returns>
        /// 
        public string GetDeviceControllerValue(string key)
        {
            // Stays null when no entry matches, including for an empty list.
            string value = null;

            // The loop does not stop at the first match. With duplicate keys, the value of the
            // last matching entry is returned.
            foreach (DeviceControllerSetting setting in this.settings)
            {
                // Key comparison is ordinal and case-sensitive.
                if (setting.SettingsKey == key)
                {
                    value = setting.SettingsValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Changes or adds the value for a specific key
        /// </summary>
        /// 
        /// <param name="key">The key of the setting.</param>
        /// <param name="value">The value of the deviceController setting.</param>
        public void SetDeviceControllerValue(string key, string value)
        {
            bool existedBefore = false;
            // Every entry with a matching key is updated, so duplicates all receive the new value.
            foreach (DeviceControllerSetting setting in this.settings)
            {
                if (setting.SettingsKey == key)
                {
                    setting.SettingsValue = value;
                    existedBefore = true;
                }
            }

            // A new entry is added only when no existing entry matched. A null key is stored like
            // any other.
            if (!existedBefore)
            {
                this.settings.Add(new DeviceControllerSetting() { SettingsKey = key, SettingsValue = value });
            }
        }

        #endregion Method

        #region common interface functions

        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        /// 
        /// <returns>A copy of this object.</returns>
        /// 
        public SettingsDeviceController DeepClone()
        {
            SettingsDeviceController clone = (SettingsDeviceController)this.Clone();
            return clone;
        }

        /// <summary>
        /// Returns the entity descriptor with logical keys for this entity.
        /// </summary>
        /// 
        /// <returns>
        /// An <see cref="EntityDescriptor"/> object.
        /// </returns>
        /// 
        public EntityDescriptor GetDescriptor()
        {
            // Name is null until assigned, in which case the descriptor carries a null value for
            // NameKey.
            return new EntityDescriptor
            {
                LogicalKeys = 
                {
                    new DescriptorEntry
                    {
                        DescriptorKey = NameKey,
                        DescriptorValue = this.Name
                    }
                },
            };
        }

        /// <summary>
        /// Gets or sets the name of the settings.
        /// </summary>
        /// 
        /// <value>
        /// The name of the settings.
        /// </value>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        #endregion
    }
}
