/*
 * Declares a profile-manager view model that needs Initialize and supports change notification and
 * disposal.
 */
using System;
using System.ComponentModel;

namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
	public interface IProfileManagerViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
	{
		void Initialize();
	}
}
