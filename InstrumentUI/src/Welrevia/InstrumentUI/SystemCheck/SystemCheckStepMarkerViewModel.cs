using System.Windows.Input;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.InstrumentUI.Common;
using Welrevia.Utility.Collections;

namespace Welrevia.InstrumentUI.SystemCheck
{
    /// <summary>
    /// The view model of the step markers of the system check pages: shows the pages and changes to the one clicked.
    /// </summary>
    public class SystemCheckStepMarkerViewModel : ViewModelBase, ISystemCheckStepMarkerViewModel
    {
        private WelreviaContext<ISystemCheckViewModel> _systemCheckContext;
        private WelreviaParameterCommand<ISystemCheckWorkflowPageViewModel> _changeStepCommand;

        public SystemCheckStepMarkerViewModel(ISystemCheckStepMarkerView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            View = view;
        }

        public WelreviaObservableList<ISystemCheckWorkflowPageViewModel> Pages
        {
            get { return _systemCheckContext.Data.Pages; }
        }

        public WelreviaContext<ISystemCheckViewModel> SystemCheck
        {
            get { return _systemCheckContext; }
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            _changeStepCommand.RaiseCanExecuteChanged();
        }

        public ICommand StepClickedCommand
        {
            get { return _changeStepCommand; }
        }

        public void Initialize(WelreviaContext<ISystemCheckViewModel> systemCheckContext)
        {
            _systemCheckContext = systemCheckContext;
            _changeStepCommand = _systemCheckContext.Data.ChangeToPageCommand;
        }
    }
}
