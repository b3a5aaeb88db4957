/*
 * View model for the final system-check workflow page. It exposes one command that asks the host
 * workflow to start the complete check, enabled only while the test service reports that a system
 * check can be performed. Services are resolved from the container on first use and cached in
 * fields. Initialize resolves the test service eagerly. Access is gated by the session's binary
 * permission for complete system check execution.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Unity;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using System;
using System.Windows.Input;

namespace Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage
{
    public class CompleteCheckPageViewModel : SystemCheckWorkflowPageViewModelBase, ICompleteCheckPageViewModel
    {
        public CompleteCheckPageViewModel(IUnityContainer container)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = Labels.CompleteCheckPage_Title;
            HelpTopic = Constants.HelpFiles.SystemCheckPageHelpKey;
        }

        #region Overriden methods

        protected override Type GetViewType()
        {
            return typeof(ICompleteCheckPageView);
        }

        public override bool HasPermission
        {
            get
            {
                return GetSessionController().HasBinaryPermission(PermissionObject.CompleteSystemCheckExecution);
            }
        }
        #endregion

        #region Commands
        private ITestService _testService;
        private ISessionController _sessionController;

        #region StartCompleteCheckCommand

        public ICommand StartCompleteCheckCommand { get; private set; }

        private void OnStartCompleteCheckCommand(EmptyCommandArgument parameter)
        {
            Host.StartCompleteCheck();
        }

        private bool OnStartCompleteCheckCommandCanExecute(EmptyCommandArgument parameter)
        {
            // Resolves the test service on first query if Initialize has not run yet, so
            // CanExecute works before initialization.
            return (_testService ?? (_testService = ResolveService<ITestService>())).CanPerformSystemCheck();
        }
        #endregion

        private void CreateLocalCommands()
        {
            this.StartCompleteCheckCommand = new ConnectionAwareWelreviaCommand(
                Resolve<IUnityContainer>(),
                this,
                OnStartCompleteCheckCommand, OnStartCompleteCheckCommandCanExecute);
        }


        #endregion

        #region Overriden methods
        /// <summary>
        /// The cast below relies on StartCompleteCheckCommand still being the
        /// ConnectionAwareWelreviaCommand built in CreateLocalCommands; any other command type
        /// would throw InvalidCastException.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            ((ConnectionAwareWelreviaCommand)this.StartCompleteCheckCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Nothing to reset: the page holds no per-run state beyond its cached services.
        /// </summary>
        public override void ResetInternalStates()
        {
        }

        public override void Initialize()
        {
            IsEnabled = true;
            IsVisible = true;
            IsPageValid = true;
            _testService = ResolveService<ITestService>();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Resolves the session controller once and reuses it, so repeated HasPermission reads skip
        /// the container.
        /// </summary>
        private ISessionController GetSessionController()
        {
            if (_sessionController == null)
            {
                _sessionController = Resolve<ISessionController>();
            }

            return _sessionController;
        }
        #endregion
    }
}
