namespace Welrevia.CommonServices.Settings
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;

    /// <summary>
    /// The system settings: the global settings and each user's private settings, the system constants and the
    /// device controller settings, each a signed file in the data folder. A first run saves the defaults shipped
    /// with the program (Data/Settings.xml, Data/SystemConstants.xml, Data/SettingsDeviceController.xml).
    /// </summary>
    public class SystemSettingsService : ISystemSettingsEditorService
    {
        /// <summary>
        /// The name of the global settings file.
        /// </summary>
        internal const string GlobalSettingsName = "Global";

        /// <summary>
        /// The name of the system constants file.
        /// </summary>
        internal const string SystemConstantsName = "SystemConstants";

        /// <summary>
        /// The name of the device controller settings file.
        /// </summary>
        internal const string DeviceControllerName = "DeviceController";

        /// <summary>
        /// The device controller setting that holds the plate id counter.
        /// </summary>
        internal const string PlateIdCounterKey = "PlateIdCounter";

        /// <summary>
        /// The port of the instrument stand-in.
        /// </summary>
        internal const string MockComChannel = "Mock";

        private readonly IUnityContainer container;

        private readonly List<string> addedComChannels = new List<string>();

        private SettingsType settingsType = SettingsType.Global;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemSettingsService"/> class.
        /// </summary>
        /// <param name="container">The container that holds the persistence, session and recently-used services.</param>
        public SystemSettingsService(IUnityContainer container)
        {
            this.container = container;
        }

        private IPersistenceService Persistence
        {
            get { return this.container.Resolve<IPersistenceService>(); }
        }

        private ISessionController Session
        {
            get { return this.container.Resolve<ISessionController>(); }
        }

        private string CurrentUserName
        {
            get { return this.container.IsRegistered<ISessionController>() ? this.Session.GetCurrentUserName() : null; }
        }

        /// <summary>
        /// Gets the settings in force: the user's private settings when they are chosen and exist, else the global ones.
        /// </summary>
        /// <returns>The settings.</returns>
        public Settings GetSettings()
        {
            return this.settingsType == SettingsType.Private && this.HasPrivateSettings() ? this.GetPrivateSettings() : this.GetGeneralSettings();
        }

        /// <inheritdoc />
        public Settings GetSettingsForUser(string userName)
        {
            return !string.IsNullOrEmpty(userName) && this.Persistence.IsFileExists(EntityType.SystemSettings, userName)
                ? (Settings)this.Persistence.Load(EntityType.SystemSettings, userName, true)
                : this.GetGeneralSettings();
        }

        /// <inheritdoc />
        public Settings GetPrivateSettings()
        {
            return this.GetSettingsForUser(this.CurrentUserName);
        }

        /// <inheritdoc />
        public Settings GetGeneralSettings()
        {
            if (!this.Persistence.IsFileExists(EntityType.SystemSettings, GlobalSettingsName))
            {
                // A first run creates the folders that the shipped settings name and names them by their full paths,
                // as the settings editor checks that the folders exist.
                Settings shipped = ShippedData.Load<Settings>("Settings.xml");
                foreach (DirectoryTableEntry entry in shipped.SettingsDirectories.DirectoryTable)
                {
                    entry.DirectoryPath = Directory.CreateDirectory(this.GetDirectoryPath(entry.DirectoryType, shipped)).FullName;
                }

                shipped.Name = GlobalSettingsName;
                this.Persistence.Save(EntityType.SystemSettings, shipped, GlobalSettingsName, false);
            }

            return this.LoadOrShip<Settings>(EntityType.SystemSettings, GlobalSettingsName, "Settings.xml");
        }

        /// <summary>
        /// Saves the settings as the global settings or as the current user's private settings and announces the change.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="settingsType">Which settings they are.</param>
        public void SaveSettings(Settings settings, SettingsType settingsType)
        {
            string name = settingsType == SettingsType.Global ? GlobalSettingsName : this.CurrentUserName;
            settings.Name = name;
            this.Persistence.Save(EntityType.SystemSettings, settings, name, true);
            this.container.Resolve<IEventAggregator>().GetEvent<SettingsChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <inheritdoc />
        public SystemConstants GetSystemConstants()
        {
            return this.LoadOrShip<SystemConstants>(EntityType.SystemConstants, SystemConstantsName, "SystemConstants.xml");
        }

        /// <inheritdoc />
        public void SetSettingType(SettingsType settingsType)
        {
            this.settingsType = settingsType;
            if (this.container.IsRegistered<IUserLruService>() && this.CurrentUserName != null)
            {
                this.container.Resolve<IUserLruService>().SetLastUsedSettingsType(settingsType);
            }
        }

        /// <inheritdoc />
        public SettingsType GetLastUsedSettingsType()
        {
            return this.container.IsRegistered<IUserLruService>() && this.CurrentUserName != null
                ? this.container.Resolve<IUserLruService>().GetLastUsedSettingsType()
                : this.settingsType;
        }

        /// <inheritdoc />
        public bool CanModifyPrivateSettings()
        {
            return this.CanUsePrivateSettings() && this.Session.HasBinaryPermission(PermissionObject.CanModifyPrivateSettings);
        }

        /// <inheritdoc />
        public bool CanModifyGlobalSettings()
        {
            return this.Session.HasBinaryPermission(PermissionObject.CanModifyGlobalSettings);
        }

        /// <inheritdoc />
        public bool CanSwitchSettings()
        {
            return this.HasPrivateSettings() && this.Session.HasBinaryPermission(PermissionObject.CanSwitchSettings);
        }

        /// <inheritdoc />
        public bool CanUsePrivateSettings()
        {
            UserAccount account = this.CurrentUserName == null ? null : this.container.Resolve<IUserManagerService>().LoadUserAccountByName(this.CurrentUserName);
            return account != null && account.AllowPrivateSettings;
        }

        /// <inheritdoc />
        public bool HasPrivateSettings()
        {
            return this.CurrentUserName != null && this.Persistence.IsFileExists(EntityType.SystemSettings, this.CurrentUserName);
        }

        /// <inheritdoc />
        public void InitializePrivateSettings()
        {
            if (this.CurrentUserName != null && !this.HasPrivateSettings())
            {
                Settings settings = this.GetGeneralSettings();
                settings.UserId = this.CurrentUserName;
                this.SaveSettings(settings, SettingsType.Private);
            }
        }

        /// <inheritdoc />
        public string GetDirectoryPath(string directoryType)
        {
            return this.GetDirectoryPath(directoryType, this.GetSettings());
        }

        /// <summary>
        /// Gets the full path of a folder that the settings name; a relative path lies below the application data
        /// folder, which itself lies below the program's data folder when it is relative.
        /// </summary>
        /// <param name="directoryType">The folder's type (Settings.RootData, Settings.Result...).</param>
        /// <param name="settings">The settings.</param>
        /// <returns>The full path, or null when the settings do not name the folder.</returns>
        public string GetDirectoryPath(string directoryType, Settings settings)
        {
            string path = settings.SettingsDirectories.GetDirectoryPath(directoryType);
            if (path == null || Path.IsPathRooted(path))
            {
                return path;
            }

            string root = directoryType == Settings.RootData ? WelreviaApplicationSettings.DataFolderPath : this.GetDirectoryPath(Settings.RootData, settings);
            return Path.GetFullPath(Path.Combine(root ?? WelreviaApplicationSettings.DataFolderPath, path));
        }

        /// <inheritdoc />
        public SettingsDeviceController GetDeviceControllerSettings()
        {
            return this.LoadOrShip<SettingsDeviceController>(EntityType.SettingsDeviceController, DeviceControllerName, "SettingsDeviceController.xml");
        }

        /// <inheritdoc />
        public void SetDeviceControllerSettings(SettingsDeviceController settingsDeviceController)
        {
            settingsDeviceController.Name = DeviceControllerName;
            this.Persistence.Save(EntityType.SettingsDeviceController, settingsDeviceController, DeviceControllerName, true);
        }

        /// <summary>
        /// Gets the plate id counter, kept with the device controller settings; the system constants give its start.
        /// </summary>
        /// <returns>The counter.</returns>
        public int GetPlateIdCounter()
        {
            int counter;
            string value = this.GetDeviceControllerSettings().GetDeviceControllerValue(PlateIdCounterKey);
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out counter) ? counter : this.GetSystemConstants().InitialPlateIdCounter;
        }

        /// <inheritdoc />
        public void SetPlateIdCounter(int plateIdCounter)
        {
            SettingsDeviceController deviceController = this.GetDeviceControllerSettings();
            deviceController.SetDeviceControllerValue(PlateIdCounterKey, plateIdCounter.ToString(CultureInfo.InvariantCulture));
            this.SetDeviceControllerSettings(deviceController);
        }

        /// <summary>
        /// Gets the COM channels the instrument can be reached on: the machine's serial ports, the instrument
        /// stand-in and the channels added.
        /// </summary>
        /// <returns>The channels, sorted.</returns>
        public List<string> GetAvailableComChannels()
        {
            return SerialPort.GetPortNames().Concat(new[] { MockComChannel }).Concat(this.addedComChannels).Distinct().OrderBy(name => name).ToList();
        }

        /// <inheritdoc />
        public void AddComChannel(string comChannel)
        {
            if (!this.addedComChannels.Contains(comChannel))
            {
                this.addedComChannels.Add(comChannel);
                this.container.Resolve<IEventAggregator>().GetEvent<AvailableComChannelsChangedEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        /// <inheritdoc />
        public RunMode GetLastUsedRunModeName()
        {
            return this.container.Resolve<IUserLruService>().GetLastUsedMode();
        }

        /// <inheritdoc />
        public void SetLastUsedRunModeName(RunMode lastUsedRunModeName)
        {
            this.container.Resolve<IUserLruService>().SetLastUsedMode(lastUsedRunModeName);
        }

        private T LoadOrShip<T>(EntityType entityType, string name, string shippedFile)
            where T : class, Welrevia.ObjectModel.BaseClasses.IPersistable
        {
            if (!this.Persistence.IsFileExists(entityType, name))
            {
                T shipped = ShippedData.Load<T>(shippedFile);
                shipped.Name = name;
                this.Persistence.Save(entityType, shipped, name, false);
            }

            return (T)this.Persistence.Load(entityType, name, true);
        }
    }
}
