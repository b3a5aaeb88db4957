using System.Collections.Generic;
using System.Windows;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// Shows a modal dialog that remains in the foreground like a global error dialog.
    ///<para>
    /// Popup box is only displayed when UI is active. If UI is not active than this will be shown later when UI becomes active.
    ///</para>
    /// </summary>
    public interface IErrorDialog
    {
        MessageBoxResult ShowDialog(string errorDescription);
        /// <summary>
        /// Several error descriptions can be shown together in one dialog.
        /// </summary>
        MessageBoxResult ShowDialog(IEnumerable<string> errorDescriptions);

        MessageBoxResult ShowDialog(IEnumerable<string> errorDescriptions, string errorTitle);

        /// <summary>
        /// displayPopupDialog decides whether a popup is shown. Per the type remarks, a popup is
        /// deferred while the UI is inactive.
        /// </summary>
        MessageBoxResult ShowDialog(string errorDescription, bool displayPopupDialog);
    }
}
