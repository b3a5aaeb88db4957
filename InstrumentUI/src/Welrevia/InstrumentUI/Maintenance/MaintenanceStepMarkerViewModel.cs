/*
 * Exposes a maintenance wizard's page list and page-change command to a step marker view, both
 * read from the context passed to Initialize; because the constructor only links the view,
 * Initialize must run before any property or ReevaluateCommandsCanExecute is used.
 */
using System.Windows.Input;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.InstrumentUI.Common;
using Welrevia.Utility.Collections;

namespace Welrevia.InstrumentUI.Maintenance
{
    public class MaintenanceStepMarkerViewModel : ViewModelBase, IMaintenanceStepMarkerViewModel
    {
        private WelreviaContext<IMaintenanceViewModel> _wizardContext;
        private WelreviaParameterCommand<IWorkflowPageViewModel> _changeStepCommand;

        public MaintenanceStepMarkerViewModel(IMaintenanceStepMarkerView view, IUnityContainer container)
            : base(container)
        {
            // Links the view back to this instance before it is exposed through View.
            view.ViewModel = this;
            View = view;
        }

        public WelreviaObservableList<IWorkflowPageViewModel> Pages
        {
            get { return _wizardContext.Data.Pages; }
        }

        public WelreviaContext<IMaintenanceViewModel> Wizard
        {
            get { return _wizardContext; }
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            // Raises on the command owned by the wizard context, so all listeners of that shared
            // command re-query CanExecute.
            _changeStepCommand.RaiseCanExecuteChanged();
        }

        public ICommand StepClickedCommand
        {
            get { return _changeStepCommand; }
        }

        public void Initialize(WelreviaContext<IMaintenanceViewModel> maintenanceContext)
        {
            _wizardContext = maintenanceContext;
            // Reuses the wizard's own command rather than creating one, so StepClickedCommand
            // performs the wizard's page change.
            _changeStepCommand = _wizardContext.Data.ChangeToPageCommand;
        }
    }
}
