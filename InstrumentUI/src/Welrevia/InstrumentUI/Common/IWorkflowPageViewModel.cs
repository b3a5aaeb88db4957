/*
 * Contract for one wizard page: it can be initialized, reports whether it is in its initial or
 * final state, and has a permission flag.
 */
namespace Welrevia.InstrumentUI.Common
{
    public interface IWorkflowPageViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, Welrevia.Infrastructure.Interfaces.IWizardPageViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        void Initialize();

        bool IsInFinalState { get; }

        bool IsInInitialState { get; }

        bool HasPermission { get; }
    }
}
