/*
 * Declares a user-manager view model that needs Initialize and supports change notification and
 * disposal.
 */
using System;
using System.ComponentModel;

namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
	public interface IUserManagerViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
	{
		void Initialize();
	}
}
