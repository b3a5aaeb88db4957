/*
 * Declares the contract for a view model that shows user accounts as a sortable table. It is
 * initialized with a shared WelreviaContext of UserAccount, can rebuild its table, reload a single
 * account by user name, and raises events when an entry is selected or added or the table finishes
 * loading.
 */
using System;
using System.ComponentModel;

using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.ObjectModel.Models.UserData;


namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
	public interface IUserTableViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
	{
		void Initialize(Welrevia.Infrastructure.Mvvm.WelreviaContext<Welrevia.ObjectModel.Models.UserData.UserAccount> userEditorContext);

		/// <summary>
		/// The direction argument may be null, but the return type is not nullable, so a caller
		/// always gets back a concrete sort direction.
		/// </summary>
		System.ComponentModel.ListSortDirection SortUserTable(string propertyName, System.Nullable<System.ComponentModel.ListSortDirection> direction);

		bool ReloadUpdatedUserAccount(string userName);

		void InitializeUserTable();

		bool IsUserTableEnabled { get; set; }
		bool IsNewUserAdded { get; set; }

		Welrevia.Infrastructure.Mvvm.WelreviaContext<Welrevia.ObjectModel.Models.UserData.UserAccount> UserAccountContext { get; set; }

		Welrevia.Infrastructure.Interfaces.CommonServices.IUserManagerService UserManagerService { get; }

		#region IViewModel Events

		event System.EventHandler UserTableEntrySelected;
		event System.EventHandler UserTableEntryAdded;

		event System.EventHandler UserTableLoaded;

		#endregion
	}
}
