namespace Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.Events.HardwareStatusController;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the change instrument ID page: writes a new instrument ID to the instrument.
    /// </summary>
    public class ChangeInstrumentIdPageViewModel : WorkflowPageViewModelBase, IChangeInstrumentIdPageViewModel
    {
        #region fields

        private IHardwareStatusController hardwareStatusController;
        private ISessionController sessionController;
        private string instrumentId;
        private string currentInstrumentId;
        private string statusMessage;
        private bool isBusy;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeInstrumentIdPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public ChangeInstrumentIdPageViewModel(IUnityContainer container)
            : base(container)
        {
            this.ChangeInstrumentIdCommand = new ConnectionAwareWelreviaCommand(container, this, this.OnChangeInstrumentIdCommand, this.OnChangeInstrumentIdCommandCanExecute);

            this.DisplayName = Labels.ChangeInstrumentIdPage_Title;
            this.HelpTopic = "ChangeInstrumentId.htm";
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets a value indicating whether the user may change the instrument ID.
        /// </summary>
        public override bool HasPermission
        {
            get { return this.GetSessionController().HasBinaryPermission(PermissionObject.CanChangeInstrumentID); }
        }

        /// <summary>
        /// Gets a value indicating whether no ID is being written.
        /// </summary>
        public override bool IsInFinalState
        {
            get { return !this.isBusy; }
        }

        /// <summary>
        /// Gets a value indicating whether no ID is being written.
        /// </summary>
        public override bool IsInInitialState
        {
            get { return !this.isBusy; }
        }

        /// <summary>
        /// Gets or sets the new instrument ID.
        /// </summary>
        public string InstrumentId
        {
            get { return this.instrumentId; }

            set
            {
                if (this.instrumentId != value)
                {
                    this.instrumentId = value;
                    this.OnPropertyChanged("InstrumentId");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the ID the instrument has.
        /// </summary>
        public string CurrentInstrumentId
        {
            get { return this.currentInstrumentId; }

            private set
            {
                this.currentInstrumentId = value;
                this.OnPropertyChanged("CurrentInstrumentId");
            }
        }

        /// <summary>
        /// Gets the message of the last result (the error of a refused ID).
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

        /// <summary>
        /// Gets the command that writes the new instrument ID.
        /// </summary>
        public ConnectionAwareWelreviaCommand ChangeInstrumentIdCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>
        /// Shows the ID the instrument has and clears the input.
        /// </summary>
        public override void ResetInternalStates()
        {
            this.SetBusy(false);
            this.InstrumentId = string.Empty;
            this.CurrentInstrumentId = this.hardwareStatusController.GetInstrumentId();
        }

        /// <summary>
        /// Resolves the hardware status controller and follows the writing of the ID.
        /// </summary>
        public override void Initialize()
        {
            this.hardwareStatusController = this.Resolve<IHardwareStatusController>();

            this.IsEnabled = true;
            this.IsVisible = true;
            this.IsPageValid = true;

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<WriteInstrumentIdRunEndEvent>().Subscribe(this.OnWriteInstrumentIdEnd);
            eventAggregator.GetEvent<HardwareStatusErrorEvent>().Subscribe(this.OnHardwareStatusError);

            this.CurrentInstrumentId = this.hardwareStatusController.GetInstrumentId();
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Returns the type of the view of this page.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(IChangeInstrumentIdPageView);
        }

        /// <summary>
        /// Starts every session with the ID the instrument has.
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
            this.ChangeInstrumentIdCommand.RaiseCanExecuteChanged();
        }

        private void OnChangeInstrumentIdCommand(EmptyCommandArgument empty)
        {
            this.StatusMessage = null;
            this.SetBusy(true);
            try
            {
                this.hardwareStatusController.SetInstrumentId(this.InstrumentId);
            }
            catch (WelreviaException ex)
            {
                this.GetLogger().Log(LogCategory.Exception, ex);
                this.StatusMessage = ex.Message;
                this.SetBusy(false);
            }
        }

        private bool OnChangeInstrumentIdCommandCanExecute(EmptyCommandArgument empty)
        {
            return !this.isBusy && !string.IsNullOrEmpty(this.InstrumentId) && this.InstrumentId != this.CurrentInstrumentId;
        }

        private void OnWriteInstrumentIdEnd(EmptyEventArgument empty)
        {
            if (this.isBusy)
            {
                this.CurrentInstrumentId = this.hardwareStatusController.GetInstrumentId();
                this.SetBusy(false);
            }
        }

        private void OnHardwareStatusError(HardwareStatusErrorEventArgument args)
        {
            if (this.isBusy)
            {
                this.StatusMessage = args.ErrorText;
                this.SetBusy(false);
            }
        }

        private void SetBusy(bool busy)
        {
            if (this.isBusy != busy)
            {
                this.isBusy = busy;
                this.OnPropertyChanged("IsInFinalState");
                this.OnPropertyChanged("IsInInitialState");
                this.ReevaluateCommandsCanExecute();
            }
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
