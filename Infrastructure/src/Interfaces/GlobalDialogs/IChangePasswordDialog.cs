/*
 * Declares a password change dialog: it is shown for a user with an expiry flag, validates the
 * old, new and confirmed passwords with or without saving, and exposes the changed password.
 */
using System.Windows;
using Welrevia.ObjectModel.Models.UserData;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface IChangePasswordDialog
    {
        PasswordClass ChangedPassword { get; }

        MessageBoxResult ShowDialog(string userName, bool passwordExpired);

        void ValidatePasswordInputs(PasswordClass oldPassword, PasswordClass newPassword, PasswordClass confirmedPassword);

        void ValidatePasswordInputsAndSave(PasswordClass oldPassword, PasswordClass newPassword,
                                           PasswordClass confirmedPassword);
    }
}
