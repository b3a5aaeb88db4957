/*
 * Contract for the maintenance tab, a wizard over an observable list of workflow pages.
 * CurrentPageIndex is read-only, so page changes go through ChangeToPageCommand, which takes the
 * target page, or through the next-page and previous-page commands.
 */
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.InstrumentEnvironment;
using Welrevia.Utility.Collections;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.InstrumentUI.Maintenance
{
    public interface IMaintenanceViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, IInstrumentTabViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        void Initialize();

        int CurrentPageIndex { get; }

        bool IsNotInEditMode { get; }

        bool IsWizardEnabled { get; }

        WelreviaObservableList<IWorkflowPageViewModel> Pages { get; }

        WelreviaParameterCommand<IWorkflowPageViewModel> ChangeToPageCommand { get; }

        WelreviaCommand NextPageCommand { get; }

        WelreviaCommand PreviousPageCommand { get; }
    }
}
