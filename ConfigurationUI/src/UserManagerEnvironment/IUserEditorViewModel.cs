/*
 * Declares the contract for a view model that edits a single user account. It is initialized with
 * a WelreviaContext wrapping a UserAccount and exposes that account, a user manager service, new
 * and confirmation password values, and apply and discard commands. It raises separate events for
 * completed and canceled editing, and it also combines editor, disposal and property-change
 * notification contracts.
 */
using System;
using System.ComponentModel;
using System.Security;

using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.ObjectModel.Models.UserData;


namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
	public interface IUserEditorViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, Welrevia.Infrastructure.Interfaces.IEditorViewModel, 
		System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The parameter has the same WelreviaContext&lt;UserAccount&gt; type that
		/// IUserTableViewModel.Initialize accepts, so one context object can be passed to both the
		/// table and the editor.
		/// </summary>
		void Initialize(Welrevia.Infrastructure.Mvvm.WelreviaContext<Welrevia.ObjectModel.Models.UserData.UserAccount> context);

		bool IsUserAccountEdited();

		bool IsUserAccountEditingValid();

		void RefreshEditorView();

		bool IsUserEditorEnabled { get; set; }
		bool IsCreateNewUserAccountRequest { get; set; }

		Welrevia.Infrastructure.Mvvm.WelreviaContext<Welrevia.ObjectModel.Models.UserData.UserAccount> UserAccountContext { get; set; }

		Welrevia.ObjectModel.Models.UserData.UserAccount UserAccount { get; set; }

		Welrevia.Infrastructure.Interfaces.CommonServices.IUserManagerService UserManagerService { get; }

		Welrevia.ObjectModel.Models.UserData.PasswordClass NewPassword { get; set; }

		Welrevia.ObjectModel.Models.UserData.PasswordClass ConfirmPassword { get; set; }

		Welrevia.Infrastructure.Mvvm.WelreviaCommand ApplyUserAccountChangesCommand { get; }

		Welrevia.Infrastructure.Mvvm.WelreviaCommand DiscardUserAccountChangesCommand { get; }

		event System.EventHandler EditingCompleted;

		event System.EventHandler EditingCanceled;

	}
}
