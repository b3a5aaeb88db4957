/*
 * Adds separate reads of private and general settings, directory lookup in given settings, and the
 * last used settings type to the settings service.
 */
using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.ObjectModel.Models.UserData;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface ISystemSettingsEditorService : ISystemSettingsService
    {
        Settings GetPrivateSettings();

        Settings GetGeneralSettings();

        string GetDirectoryPath(string directoryType, Settings settings);

        SettingsType GetLastUsedSettingsType();      

    }

    
}
