namespace Welrevia.InstrumentUI.Maintenance.MotorTeaching
{
    using System;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the motor teaching page: moves the Y and Z motors step by step or to the positions, takes
    /// their absolute positions for row D, marker 1 and the height, and stores them as the motor coordinates of the
    /// instrument.
    /// </summary>
    public class MotorTeachingPageViewModel : WorkflowPageViewModelBase, IMotorTeachingPageViewModel
    {
        #region fields

        private IMaintenanceService maintenanceService;
        private ISessionController sessionController;

        private bool isTeachingStarted;
        private bool isBusy;
        private MoveMotorStepSize stepSize = MoveMotorStepSize.Step10;
        private CurrentMotorRunDirection currentMotorRunDirection;
        private int? rowDY;
        private int? marker1Y;
        private int? heightZ;
        private Action<int> takePosition;
        private MotorCoordinates coordinates;
        private string statusMessage;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MotorTeachingPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public MotorTeachingPageViewModel(IUnityContainer container)
            : base(container)
        {
            this.CreateLocalCommands();

            this.DisplayName = Labels.MotorTeachingPage_Title;
            this.HelpTopic = "MotorTeaching.htm";
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets a value indicating whether the user may teach the motors.
        /// </summary>
        public override bool HasPermission
        {
            get { return this.GetSessionController().HasBinaryPermission(PermissionObject.PerformMotorTeaching); }
        }

        /// <summary>
        /// Gets a value indicating whether no teaching runs.
        /// </summary>
        public override bool IsInFinalState
        {
            get { return !this.isTeachingStarted; }
        }

        /// <summary>
        /// Gets a value indicating whether no teaching runs.
        /// </summary>
        public override bool IsInInitialState
        {
            get { return !this.isTeachingStarted; }
        }

        /// <summary>
        /// Gets a value indicating whether the motors have been initialized for the teaching.
        /// </summary>
        public bool IsTeachingStarted
        {
            get { return this.isTeachingStarted; }

            private set
            {
                if (this.isTeachingStarted != value)
                {
                    this.isTeachingStarted = value;
                    this.OnPropertyChanged("IsTeachingStarted");
                    this.OnPropertyChanged("IsInInitialState");
                    this.OnPropertyChanged("IsInFinalState");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether a call to the instrument runs.
        /// </summary>
        public bool IsBusy
        {
            get { return this.isBusy; }

            private set
            {
                if (this.isBusy != value)
                {
                    this.isBusy = value;
                    this.OnPropertyChanged("IsBusy");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of (half) steps that one move takes.
        /// </summary>
        public MoveMotorStepSize StepSize
        {
            get { return this.stepSize; }

            set
            {
                if (this.stepSize != value)
                {
                    this.stepSize = value;
                    this.OnPropertyChanged("StepSize");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the motor(s) that the last move drove.
        /// </summary>
        public CurrentMotorRunDirection CurrentMotorRunDirection
        {
            get { return this.currentMotorRunDirection; }

            private set
            {
                this.currentMotorRunDirection = value;
                this.OnPropertyChanged("CurrentMotorRunDirection");
            }
        }

        /// <summary>
        /// Gets the absolute Y position taken for sample row D.
        /// </summary>
        public int? RowDY
        {
            get { return this.rowDY; }

            private set
            {
                this.rowDY = value;
                this.OnPropertyChanged("RowDY");
            }
        }

        /// <summary>
        /// Gets the absolute Y position taken for marker 1.
        /// </summary>
        public int? Marker1Y
        {
            get { return this.marker1Y; }

            private set
            {
                this.marker1Y = value;
                this.OnPropertyChanged("Marker1Y");
            }
        }

        /// <summary>
        /// Gets the absolute Z position taken for the height.
        /// </summary>
        public int? HeightZ
        {
            get { return this.heightZ; }

            private set
            {
                this.heightZ = value;
                this.OnPropertyChanged("HeightZ");
            }
        }

        /// <summary>
        /// Gets the motor coordinates last read from the instrument.
        /// </summary>
        public MotorCoordinates Coordinates
        {
            get { return this.coordinates; }

            private set
            {
                this.coordinates = value;
                this.OnPropertyChanged("Coordinates");
            }
        }

        /// <summary>
        /// Gets the message of the last result (positions saved, or the error).
        /// </summary>
        public string StatusMessage
        {
            get { return this.statusMessage; }

            private set
            {
                this.statusMessage = value;
                this.OnPropertyChanged("StatusMessage");
            }
        }

        #endregion

        #region commands

        /// <summary>
        /// Gets the command that initializes the motors for the teaching.
        /// </summary>
        public ConnectionAwareWelreviaCommand StartCommand { get; private set; }

        /// <summary>
        /// Gets the command that cancels the teaching.
        /// </summary>
        public WelreviaCommand CancelCommand { get; private set; }

        /// <summary>
        /// Gets the command that moves the Y motor forward by the step size.
        /// </summary>
        public ConnectionAwareWelreviaCommand MoveHorizontalForwardCommand { get; private set; }

        /// <summary>
        /// Gets the command that moves the Y motor back by the step size.
        /// </summary>
        public ConnectionAwareWelreviaCommand MoveHorizontalBackCommand { get; private set; }

        /// <summary>
        /// Gets the command that moves the Z motor up by the step size.
        /// </summary>
        public ConnectionAwareWelreviaCommand MoveVerticalUpCommand { get; private set; }

        /// <summary>
        /// Gets the command that moves the Z motor down by the step size.
        /// </summary>
        public ConnectionAwareWelreviaCommand MoveVerticalDownCommand { get; private set; }

        /// <summary>
        /// Gets the command that moves both motors to a position.
        /// </summary>
        public ConnectionAwareWelreviaParameterCommand<Position> MoveToPositionCommand { get; private set; }

        /// <summary>
        /// Gets the command that takes the Y position for sample row D.
        /// </summary>
        public ConnectionAwareWelreviaCommand SetRowDCommand { get; private set; }

        /// <summary>
        /// Gets the command that takes the Y position for marker 1.
        /// </summary>
        public ConnectionAwareWelreviaCommand SetMarker1Command { get; private set; }

        /// <summary>
        /// Gets the command that takes the Z position for the height.
        /// </summary>
        public ConnectionAwareWelreviaCommand SetHeightCommand { get; private set; }

        /// <summary>
        /// Gets the command that stores the positions taken as the motor coordinates of the instrument.
        /// </summary>
        public ConnectionAwareWelreviaCommand SavePositionsCommand { get; private set; }

        /// <summary>
        /// Gets the command that latches the cartridge.
        /// </summary>
        public ConnectionAwareWelreviaCommand LatchCartridgeCommand { get; private set; }

        /// <summary>
        /// Gets the command that unlatches the cartridge.
        /// </summary>
        public ConnectionAwareWelreviaCommand UnlatchCartridgeCommand { get; private set; }

        private bool CanMove(EmptyCommandArgument empty)
        {
            return this.IsTeachingStarted && !this.IsBusy;
        }

        private bool CanMoveToPosition(Position position)
        {
            return this.IsTeachingStarted && !this.IsBusy && position != Position.None;
        }

        private void OnStartCommand(EmptyCommandArgument empty)
        {
            this.StatusMessage = null;
            this.Call(this.maintenanceService.InitMotorTeaching);
        }

        private bool OnStartCommandCanExecute(EmptyCommandArgument empty)
        {
            return !this.IsTeachingStarted && !this.IsBusy;
        }

        private void OnCancelCommand(EmptyCommandArgument empty)
        {
            if (!this.ConfirmCancel())
            {
                return;
            }

            this.maintenanceService.CancelMotorTeaching();
            this.ResetInternalStates();
        }

        private bool OnCancelCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.IsTeachingStarted;
        }

        private void OnSavePositionsCommand(EmptyCommandArgument empty)
        {
            this.StatusMessage = null;
            this.Call(() => this.maintenanceService.SetMotorTeachingValues(this.RowDY.Value, this.Marker1Y.Value, this.HeightZ.Value));
        }

        private bool OnSavePositionsCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.CanMove(empty) && this.RowDY.HasValue && this.Marker1Y.HasValue && this.HeightZ.HasValue;
        }

        private void MoveMotor(MotorRun motor, int direction)
        {
            this.CurrentMotorRunDirection = motor == MotorRun.YMotor ? CurrentMotorRunDirection.YMotor : CurrentMotorRunDirection.ZMotor;
            this.Call(() => this.maintenanceService.MoveMotorStep(motor, direction * (int)this.StepSize));
        }

        private void MoveToPosition(Position position)
        {
            this.CurrentMotorRunDirection = CurrentMotorRunDirection.YZMotor;
            this.Call(() => this.maintenanceService.MoveToMotorPosition(position));
        }

        private void TakePosition(MotorRun motor, Action<int> take)
        {
            this.takePosition = take;
            this.Call(() => this.maintenanceService.ReadCurrentAbsolutePosition(motor));
        }

        #endregion

        #region methods

        /// <summary>
        /// Ends the teaching and forgets the positions taken.
        /// </summary>
        public override void ResetInternalStates()
        {
            this.IsBusy = false;
            this.IsTeachingStarted = false;
            this.takePosition = null;
            this.RowDY = null;
            this.Marker1Y = null;
            this.HeightZ = null;
            this.LeaveDetailEditMode();
        }

        /// <summary>
        /// Resolves the maintenance service and follows the ends of its calls.
        /// </summary>
        public override void Initialize()
        {
            this.maintenanceService = this.Resolve<IMaintenanceService>();

            this.IsEnabled = true;
            this.IsVisible = true;
            this.IsPageValid = true;

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<InitMotorTeachingEndEvent>().Subscribe(this.OnInitMotorTeachingEnd);
            eventAggregator.GetEvent<MoveMotorStepEndEvent>().Subscribe(this.OnCallEnd);
            eventAggregator.GetEvent<MoveToMotorPositionEndEvent>().Subscribe(this.OnCallEnd);
            eventAggregator.GetEvent<LatchCartridgeEndEvent>().Subscribe(this.OnCallEnd);
            eventAggregator.GetEvent<UnlatchCartridgeEndEvent>().Subscribe(this.OnCallEnd);
            eventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(this.OnCallEnd);
            eventAggregator.GetEvent<AbsolutePositionEvent>().Subscribe(this.OnAbsolutePosition);
            eventAggregator.GetEvent<SetHeightRunEndEvent>().Subscribe(this.OnPositionsSaved);
            eventAggregator.GetEvent<MotorCoordinatesEvent>().Subscribe(this.OnMotorCoordinates);
            eventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(this.OnMaintenanceError);

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Returns the type of the view of this page.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(IMotorTeachingPageView);
        }

        /// <summary>
        /// Ends a teaching of the previous session.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            this.ResetInternalStates();
        }

        /// <summary>
        /// Reevaluates the commands of the page.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.StartCommand.RaiseCanExecuteChanged();
            this.CancelCommand.RaiseCanExecuteChanged();
            this.MoveHorizontalForwardCommand.RaiseCanExecuteChanged();
            this.MoveHorizontalBackCommand.RaiseCanExecuteChanged();
            this.MoveVerticalUpCommand.RaiseCanExecuteChanged();
            this.MoveVerticalDownCommand.RaiseCanExecuteChanged();
            this.MoveToPositionCommand.RaiseCanExecuteChanged();
            this.SetRowDCommand.RaiseCanExecuteChanged();
            this.SetMarker1Command.RaiseCanExecuteChanged();
            this.SetHeightCommand.RaiseCanExecuteChanged();
            this.SavePositionsCommand.RaiseCanExecuteChanged();
            this.LatchCartridgeCommand.RaiseCanExecuteChanged();
            this.UnlatchCartridgeCommand.RaiseCanExecuteChanged();
        }

        private void CreateLocalCommands()
        {
            IUnityContainer container = this.Resolve<IUnityContainer>();

            this.StartCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnStartCommand, this.OnStartCommandCanExecute);
            this.CancelCommand = new WelreviaCommand(this, this.OnCancelCommand, this.OnCancelCommandCanExecute);
            this.MoveHorizontalForwardCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.MoveMotor(MotorRun.YMotor, 1), this.CanMove);
            this.MoveHorizontalBackCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.MoveMotor(MotorRun.YMotor, -1), this.CanMove);
            this.MoveVerticalUpCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.MoveMotor(MotorRun.ZMotor, -1), this.CanMove);
            this.MoveVerticalDownCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.MoveMotor(MotorRun.ZMotor, 1), this.CanMove);
            this.MoveToPositionCommand = new ConnectionAwareWelreviaParameterCommand<Position>(container, this, this.MoveToPosition, this.CanMoveToPosition);
            this.SetRowDCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.TakePosition(MotorRun.YMotor, position => this.RowDY = position), this.CanMove);
            this.SetMarker1Command = new ConnectionAwareWelreviaCommand(container, this, empty => this.TakePosition(MotorRun.YMotor, position => this.Marker1Y = position), this.CanMove);
            this.SetHeightCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.TakePosition(MotorRun.ZMotor, position => this.HeightZ = position), this.CanMove);
            this.SavePositionsCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnSavePositionsCommand, this.OnSavePositionsCommandCanExecute);
            this.LatchCartridgeCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.Call(this.maintenanceService.LatchCartridge), this.CanMove);
            this.UnlatchCartridgeCommand = new ConnectionAwareWelreviaCommand(container, this, empty => this.Call(this.maintenanceService.UnlatchCartridge), this.CanMove);
        }

        /// <summary>
        /// Starts a call to the instrument; the page is busy until its end arrives. A call the service refuses
        /// shows its message.
        /// </summary>
        private void Call(Action call)
        {
            this.IsBusy = true;
            try
            {
                call();
            }
            catch (WelreviaException ex)
            {
                this.GetLogger().Log(LogCategory.Exception, ex);
                this.StatusMessage = ex.Message;
                this.takePosition = null;
                this.IsBusy = false;
            }
        }

        private bool ConfirmCancel()
        {
            return this.Resolve<IConfirmationDialog>().ShowDialog(Labels.MotorTeachingView_CancelConfirmationHeader, Labels.MotorTeachingView_CancelConfirmationBody, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
        }

        private void OnInitMotorTeachingEnd(EmptyEventArgument empty)
        {
            this.IsTeachingStarted = true;
            this.EnterDetailEditMode();

            // show the coordinates the instrument holds
            this.Call(this.maintenanceService.GetMotorCoordinates);
        }

        private void OnCallEnd(EmptyEventArgument empty)
        {
            this.IsBusy = false;
        }

        private void OnAbsolutePosition(AbsolutePositionEventArgument args)
        {
            if (this.takePosition != null)
            {
                this.takePosition(args.AbsolutePosition);
                this.takePosition = null;
            }

            this.IsBusy = false;
        }

        private void OnPositionsSaved(EmptyEventArgument empty)
        {
            this.StatusMessage = Labels.MotorTeachingView_PositionsSaved_msg;

            // show the coordinates the instrument holds now
            this.Call(this.maintenanceService.GetMotorCoordinates);
        }

        private void OnMotorCoordinates(MotorCoordinatesEventArgument args)
        {
            this.Coordinates = args.Coordinates;
            this.IsBusy = false;
        }

        private void OnMaintenanceError(MaintenanceErrorEventArgument args)
        {
            this.StatusMessage = args.ErrorText;
            this.takePosition = null;
            this.IsBusy = false;
        }

        private ISessionController GetSessionController()
        {
            if (this.sessionController == null)
            {
                this.sessionController = this.Resolve<ISessionController>();
            }

            return this.sessionController;
        }

        #endregion
    }
}
