using System.Windows;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// Shows a modal dialog that remains in the foreground like a global warning/info dialog.
    /// </summary>
    public interface IConfirmationDialog
    {
        /// <summary>
        /// The overloads add body text, a button set and a priority flag in that order. Each
        /// returns the button chosen.
        /// </summary>
        MessageBoxResult ShowDialog(string titleMessage);
        MessageBoxResult ShowDialog(string titleMessage, MessageBoxButton buttons);
        MessageBoxResult ShowDialog(string titleMessage, string bodyMessage, MessageBoxButton buttons);
        MessageBoxResult ShowDialog(string titleMessage, string bodyMessage, MessageBoxButton buttons, bool highPriority);
        string Message { get; }
    }
}
