namespace Welrevia.InstrumentUI.Calibration
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Practices.Composite.Events;
    using Stateless;
    using Unity;
    using Welrevia.Controls;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.ResultData.Calibration;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the calibration tab: starts the calibration of the cartridge with the lot of the
    /// calibration marker, follows the calibration run, shows its result and accepts or discards it, or aborts the
    /// calibration, all through the process controller.
    /// </summary>
    public class CalibrationViewModel : SampleVisualizationViewModelBase, ICalibrationViewModel
    {
        #region fields

        private readonly StateMachine<CalibrationViewModelState, CalibrationViewModelTrigger> stateMachine;
        private readonly StateMachine<CalibrationViewModelState, CalibrationViewModelTrigger>.TriggerWithParameters<bool> discardOrAcceptTrigger;

        private IProcessController processController;
        private CalibrationResult calibrationResult;
        private CalibrationViewMode viewMode;
        private string calibrationMarkerLotId;
        private string errorMessage;
        private bool isEnabled = true;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public CalibrationViewModel(ICalibrationView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.InstrumentEnvironmentTab_Calibration;

            this.stateMachine = new StateMachine<CalibrationViewModelState, CalibrationViewModelTrigger>(CalibrationViewModelState.Invalid);
            this.discardOrAcceptTrigger = this.stateMachine.SetTriggerParameters<bool>(CalibrationViewModelTrigger.DiscardOrAcceptResult);
            this.ConfigureStateMachine();
            this.stateMachine.OnTransitioned(this.OnTransitioned);

            this.StartCalibrationCommand = new WelreviaCommand(this, this.OnStartCalibrationCommand, empty => this.CanStartCalibration());
            this.FinishCalibrationCommand = new WelreviaCommand(this, this.OnFinishCalibrationCommand, empty => this.State == CalibrationViewModelState.WaitingForAcceptResults);
            this.StopCalibrationCommand = new WelreviaCommand(this, empty => this.FireOrFail(() => this.stateMachine.Fire(CalibrationViewModelTrigger.Abort)), empty => this.stateMachine.CanFire(CalibrationViewModelTrigger.Abort));
            this.ChangeViewModeCommand = new WelreviaParameterCommand<CalibrationViewMode>(this, mode => this.ViewMode = mode);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the state of the calibration.
        /// </summary>
        public CalibrationViewModelState State
        {
            get { return this.stateMachine.State; }
        }

        /// <summary>
        /// Gets the lot of the calibration marker that the running calibration uses.
        /// </summary>
        public string CalibrationMarkerLotId
        {
            get { return this.calibrationMarkerLotId; }
        }

        /// <summary>
        /// Gets the result of the last calibration run.
        /// </summary>
        public CalibrationResult CalibrationResult
        {
            get { return this.calibrationResult; }

            private set
            {
                this.calibrationResult = value;
                this.OnPropertyChanged("CalibrationResult");
                this.OnPropertyChanged("PassedChannels");
            }
        }

        /// <summary>
        /// Gets the channels of the cartridge that the last calibration run calibrated.
        /// </summary>
        public int PassedChannels
        {
            get { return this.calibrationResult == null ? 0 : this.calibrationResult.CalibrationResultChannel.Select(channel => channel.ChannelId).Distinct().Count(); }
        }

        /// <summary>
        /// Gets the number of channels of a cartridge.
        /// </summary>
        public int TotalChannels
        {
            get { return Enum.GetValues(typeof(ColumnId)).Length; }
        }

        /// <summary>
        /// Gets the message of the last error of the calibration.
        /// </summary>
        public string ErrorMessage
        {
            get { return this.errorMessage; }

            private set
            {
                this.errorMessage = value;
                this.OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// Gets or sets the overview shown.
        /// </summary>
        public CalibrationViewMode ViewMode
        {
            get { return this.viewMode; }

            set
            {
                this.viewMode = value;
                this.OnPropertyChanged("ViewMode");
            }
        }

        /// <summary>
        /// Gets the viewport of the data.
        /// </summary>
        public override ViewportBoundary DataViewportBoundary
        {
            get { return MaxViewportDefault; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab is the one shown.
        /// </summary>
        public bool IsActive
        {
            get { return this.State != CalibrationViewModelState.Inactive && this.State != CalibrationViewModelState.Invalid; }

            set
            {
                CalibrationViewModelTrigger trigger = value ? CalibrationViewModelTrigger.Activate : CalibrationViewModelTrigger.Deactivate;
                if (this.stateMachine.CanFire(trigger))
                {
                    this.stateMachine.Fire(trigger);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab accepts input.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }

            set
            {
                this.isEnabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user may calibrate.
        /// </summary>
        public bool HasPermission
        {
            get { return this.Resolve<ISessionController>().HasBinaryPermission(PermissionObject.PerformCalibration); }
        }

        /// <summary>
        /// Gets the name of the region the view of the tab is shown in.
        /// </summary>
        public string ViewRegionName
        {
            get { return Constants.InstrumentTabRegionName; }
        }

        /// <summary>
        /// Gets the command that asks for the lot of the calibration marker and starts the calibration.
        /// </summary>
        public ICommand StartCalibrationCommand { get; private set; }

        /// <summary>
        /// Gets the command that asks whether the result of the calibration run is accepted and finishes the calibration.
        /// </summary>
        public WelreviaCommand FinishCalibrationCommand { get; private set; }

        /// <summary>
        /// Gets the command that aborts the calibration.
        /// </summary>
        public WelreviaCommand StopCalibrationCommand { get; private set; }

        /// <summary>
        /// Gets the command that changes the overview shown.
        /// </summary>
        public WelreviaParameterCommand<CalibrationViewMode> ChangeViewModeCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>
        /// Resolves the process controller, follows the calibration events and joins the start and stop commands
        /// of the instrument.
        /// </summary>
        public void Initialize()
        {
            this.processController = this.Resolve<IProcessController>();

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<CalibrationWaitingForAcceptanceEvent>().Subscribe(this.OnCalibrationWaitingForAcceptance);
            eventAggregator.GetEvent<CalibrationFinishedEvent>().Subscribe(empty => this.FireIfPermitted(CalibrationViewModelTrigger.CalibrationCompletelyFinished));
            eventAggregator.GetEvent<CalibrationAbortedEvent>().Subscribe(empty => this.FireIfPermitted(CalibrationViewModelTrigger.Aborted));
            eventAggregator.GetEvent<CalibrationErrorEvent>().Subscribe(this.OnCalibrationError);

            IWelreviaInstrumentCommands instrumentCommands = this.ResolveCommandContainer<IWelreviaInstrumentCommands>();
            instrumentCommands.StartCalibration.RegisterCommand(this.StartCalibrationCommand);
            instrumentCommands.StopCalibration.RegisterCommand(this.StopCalibrationCommand);

            this.stateMachine.Fire(CalibrationViewModelTrigger.Initialize);
        }

        /// <summary>
        /// Returns the type of the view of this tab.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(CalibrationView);
        }

        /// <summary>
        /// Reevaluates the commands of the tab.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            ((WelreviaCommand)this.StartCalibrationCommand).RaiseCanExecuteChanged();
            this.FinishCalibrationCommand.RaiseCanExecuteChanged();
            this.StopCalibrationCommand.RaiseCanExecuteChanged();
        }

        private void ConfigureStateMachine()
        {
            this.stateMachine.Configure(CalibrationViewModelState.Invalid)
                .Permit(CalibrationViewModelTrigger.Initialize, CalibrationViewModelState.Inactive);

            this.stateMachine.Configure(CalibrationViewModelState.Inactive)
                .Permit(CalibrationViewModelTrigger.Activate, CalibrationViewModelState.Idle)
                .Ignore(CalibrationViewModelTrigger.Deactivate);

            this.stateMachine.Configure(CalibrationViewModelState.Idle)
                .Permit(CalibrationViewModelTrigger.StartCalibration, CalibrationViewModelState.CalibrationRunInProgress)
                .Permit(CalibrationViewModelTrigger.Deactivate, CalibrationViewModelState.Inactive)
                .Ignore(CalibrationViewModelTrigger.Activate);

            this.stateMachine.Configure(CalibrationViewModelState.CalibrationRunInProgress)
                .OnEntry(() => this.processController.CalibrateCartridge())
                .Permit(CalibrationViewModelTrigger.CalibrationRunFinished, CalibrationViewModelState.WaitingForAcceptResults)
                .Permit(CalibrationViewModelTrigger.Abort, CalibrationViewModelState.Aborting)
                .Permit(CalibrationViewModelTrigger.Aborted, CalibrationViewModelState.Idle)
                .Permit(CalibrationViewModelTrigger.Error, CalibrationViewModelState.Idle)
                .Ignore(CalibrationViewModelTrigger.Activate)
                .Ignore(CalibrationViewModelTrigger.Deactivate);

            this.stateMachine.Configure(CalibrationViewModelState.WaitingForAcceptResults)
                .Permit(CalibrationViewModelTrigger.DiscardOrAcceptResult, CalibrationViewModelState.FinishingCalibration)
                .Permit(CalibrationViewModelTrigger.Error, CalibrationViewModelState.Idle)
                .Ignore(CalibrationViewModelTrigger.Activate)
                .Ignore(CalibrationViewModelTrigger.Deactivate);

            this.stateMachine.Configure(CalibrationViewModelState.FinishingCalibration)
                .OnEntryFrom(this.discardOrAcceptTrigger, accepted => this.processController.AcceptAndStoreCalibration(accepted, this.calibrationMarkerLotId))
                .Permit(CalibrationViewModelTrigger.CalibrationCompletelyFinished, CalibrationViewModelState.Idle)
                .Permit(CalibrationViewModelTrigger.Aborted, CalibrationViewModelState.Idle)
                .Permit(CalibrationViewModelTrigger.Error, CalibrationViewModelState.Idle)
                .Ignore(CalibrationViewModelTrigger.Activate)
                .Ignore(CalibrationViewModelTrigger.Deactivate);

            this.stateMachine.Configure(CalibrationViewModelState.Aborting)
                .OnEntry(() => this.processController.AbortCalibration())
                .Permit(CalibrationViewModelTrigger.Aborted, CalibrationViewModelState.Idle)
                .Permit(CalibrationViewModelTrigger.Error, CalibrationViewModelState.Idle)
                .Ignore(CalibrationViewModelTrigger.Abort)
                .Ignore(CalibrationViewModelTrigger.Activate)
                .Ignore(CalibrationViewModelTrigger.Deactivate);
        }

        private void OnTransitioned(StateMachine<CalibrationViewModelState, CalibrationViewModelTrigger>.Transition transition)
        {
            this.GetLogger().Log(LogLevel.Verbose, LogCategory.View, LogMessages.CalibrationViewModel_StateChanged, transition.Trigger, transition.Source, transition.Destination);
            this.OnPropertyChanged("State");
            this.OnPropertyChanged("IsActive");
            this.ReevaluateCommandsCanExecute();
        }

        private bool CanStartCalibration()
        {
            return this.stateMachine.CanFire(CalibrationViewModelTrigger.StartCalibration)
                && this.HasPermission
                && this.processController.CanPerformCartridgeCalibration();
        }

        private void OnStartCalibrationCommand(EmptyCommandArgument empty)
        {
            IStartCalibrationDialogViewModel startDialog = this.Resolve<IStartCalibrationDialogViewModel>();
            if (startDialog.ShowDialog() != MessageBoxResult.OK)
            {
                return;
            }

            this.calibrationMarkerLotId = startDialog.CalibrationMarkerLotId;
            this.ErrorMessage = null;
            this.CalibrationResult = null;
            this.FireOrFail(() => this.stateMachine.Fire(CalibrationViewModelTrigger.StartCalibration));
        }

        private void OnFinishCalibrationCommand(EmptyCommandArgument empty)
        {
            IFinishCalibrationDialogViewModel finishDialog = this.Resolve<IFinishCalibrationDialogViewModel>();
            if (finishDialog.ShowDialog(this.PassedChannels, this.TotalChannels) != MessageBoxResult.OK)
            {
                return;
            }

            bool accepted = finishDialog.IsCalibrationResultAccepted;
            this.FireOrFail(() => this.stateMachine.Fire(this.discardOrAcceptTrigger, accepted));
        }

        private void OnCalibrationWaitingForAcceptance(CalibrationWaitingForAcceptanceEventArgument args)
        {
            if (!this.stateMachine.CanFire(CalibrationViewModelTrigger.CalibrationRunFinished))
            {
                return;
            }

            this.CalibrationResult = (CalibrationResult)this.Resolve<IPersistenceService>().Load(EntityType.CalibrationResult, args.ResultName, true);
            this.stateMachine.Fire(CalibrationViewModelTrigger.CalibrationRunFinished);
        }

        private void OnCalibrationError(CalibrationErrorEventArgument args)
        {
            this.ErrorMessage = args.ErrorMessage;
            this.FireIfPermitted(CalibrationViewModelTrigger.Error);
        }

        /// <summary>
        /// Fires a trigger whose entry action calls the process controller; a call it refuses shows its message and
        /// returns the calibration to idle.
        /// </summary>
        private void FireOrFail(Action fire)
        {
            try
            {
                fire();
            }
            catch (WelreviaException ex)
            {
                this.GetLogger().Log(LogCategory.Exception, ex);
                this.ErrorMessage = ex.Message;
                this.FireIfPermitted(CalibrationViewModelTrigger.Error);
            }
        }

        private void FireIfPermitted(CalibrationViewModelTrigger trigger)
        {
            if (this.stateMachine.CanFire(trigger))
            {
                this.stateMachine.Fire(trigger);
            }
        }

        #endregion
    }
}
