using System;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// ShowDialog takes an abort callback that receives this dialog instance, so the handler can
    /// act on the dialog that was aborted.
    /// </summary>
    public interface IProgressBarDialog
    {
        /// <remarks>Not de-activated since Firefly & Santa Cruz</remarks>
        void ShowDialog(string titleMessage, string bodyMessage, bool progressBarIsIndeterminate, Action<IProgressBarDialog> processAbortedAction);
        string Message { get; }
        /// <remarks>Not de-activated since Firefly & Santa Cruz</remarks>
        void UpdateDialog(double progressValue, string progressMessage); 
        
        /// <remarks>Not de-activated since Firefly & Santa Cruz</remarks>
        void CloseDialog();
    }
}
