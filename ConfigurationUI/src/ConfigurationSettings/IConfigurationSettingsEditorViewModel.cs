/*
 * Declares a settings-editor view model that is initialized, then exposes a Settings object and
 * its SettingsType, with change notification and disposal.
 */
using System;
using System.ComponentModel;

using Welrevia.ObjectModel.Models.SystemSettings;
using Welrevia.ObjectModel.Models.UserData;


namespace Welrevia.ConfigurationUI.ConfigurationSettings
{
	public interface IConfigurationSettingsEditorViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
	{
		void Initialize();

		Welrevia.ObjectModel.Models.SystemSettings.Settings Settings { get; }

		Welrevia.ObjectModel.Models.UserData.SettingsType SettingsType { get; }
	}
}
