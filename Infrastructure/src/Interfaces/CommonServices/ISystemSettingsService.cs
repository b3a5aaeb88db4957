/*
 * Declares access to current and per-user settings, saving under a settings type, system
 * constants, permission queries for private, global and switched settings, directory lookup,
 * device controller settings, a plate id counter, COM channels and the last used run mode.
 */
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface ISystemSettingsService : IService
    {
        Settings GetSettings();

        Settings GetSettingsForUser(string userName);

        /// <summary>
        /// The settingsType argument states which kind of settings the object is saved as.
        /// </summary>
        void SaveSettings(Settings settings, SettingsType settingsType);

        SystemConstants GetSystemConstants();

        void SetSettingType(SettingsType settingsType);

        bool CanModifyPrivateSettings();

        bool CanModifyGlobalSettings();

        bool CanSwitchSettings();

        bool CanUsePrivateSettings();

        bool HasPrivateSettings();

        void InitializePrivateSettings();

        string GetDirectoryPath(string directoryType);

        SettingsDeviceController GetDeviceControllerSettings();

        void SetDeviceControllerSettings(SettingsDeviceController settingsDeviceController);

        int GetPlateIdCounter();

        void SetPlateIdCounter(int plateIdCounter);

        List<string> GetAvailableComChannels();

        void AddComChannel(string comChannel);

        RunMode GetLastUsedRunModeName();

        void SetLastUsedRunModeName(RunMode lastUsedRunModeName);

    }
}
