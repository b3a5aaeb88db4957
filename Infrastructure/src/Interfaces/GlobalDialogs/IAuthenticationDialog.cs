using System.Windows;
using System.Windows.Input;
using Welrevia.Infrastructure.GlobalDialogs;
using AuthenticationDialog = Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog;
using Welrevia.Infrastructure.Resources;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface IAuthenticationDialog
    {
        /// <summary>
        /// Input validation command used by changePasswordCommand in order
        /// to validate inputs before opening of PasswordChangeDialog
        /// </summary>
        ICommand ValidateInputCommand { get; }

        MessageBoxResult ShowDialog();
        MessageBoxResult ShowDialog(AuthenticationDialog.AuthenticationDialogContext dialogContext);
    }
}
