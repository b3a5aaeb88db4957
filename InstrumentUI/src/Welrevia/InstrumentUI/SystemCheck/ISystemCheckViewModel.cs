/*
 * Contract for the system check tab, a wizard over workflow pages that can also run a complete
 * check, whose outcome is exposed as a SystemTest. Callers move on with MoveToNextWorkflow, jump
 * with ChangeToPageCommand, or stop with Abort.
 */
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.InstrumentEnvironment;
using Welrevia.ObjectModel.Models.SystemCheck;
using Welrevia.Utility.Collections;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.InstrumentUI.SystemCheck
{
    public interface ISystemCheckViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, IInstrumentTabViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        void Initialize();

        int CurrentPageIndex { get; }

        SystemTest CompleteSystemCheckResult { get; }

        /// <summary>
        /// Unlike IMaintenanceViewModel, this flag is settable.
        /// </summary>
        bool IsWizardEnabled { get; set; }

        void MoveToNextWorkflow();

        void StartCompleteCheck();

        void Abort();

        WelreviaObservableList<ISystemCheckWorkflowPageViewModel> Pages { get; }

        WelreviaParameterCommand<ISystemCheckWorkflowPageViewModel> ChangeToPageCommand { get; }

        bool IsOnLastPage { get; }
    }
}
