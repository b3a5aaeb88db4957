using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.OrderDefinition
{
    /// <summary>
    /// Shown as its own dialog through ShowDialog rather than as a wizard page. IsTestMode is
    /// writable, so the caller decides the mode.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IDetectorTestViewModel : IViewModel, System.ComponentModel.INotifyPropertyChanged,
                                              System.IDisposable
    {
        /// <summary>
        /// Initialize module's view model.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Opens a Dialog with this ViewModel as DataContext.
        /// </summary>
        /// <param name="theTitle">The title of the dialog.</param>
        void ShowDialog(string theTitle);

        /// <summary>
        /// Returns/sets if the TestMode is enabled.
        /// </summary>
        bool IsTestMode { get; set; }
    }
}
