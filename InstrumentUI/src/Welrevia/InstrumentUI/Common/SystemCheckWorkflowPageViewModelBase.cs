namespace Welrevia.InstrumentUI.Common
{
	using Unity;
	using Welrevia.Infrastructure.Mvvm;
	using Welrevia.Instrument;
	using Welrevia.InstrumentUI.Resources;
	using Welrevia.InstrumentUI.SystemCheck;
	using Welrevia.Utility;
	using Welrevia.Utility.Logging;

	/// <summary>
	/// Base View-Model for system check pages.
	/// </summary>
	public abstract class SystemCheckWorkflowPageViewModelBase
		: WorkflowPageViewModelBase, ISystemCheckWorkflowPageViewModel
	{
		#region fields .......................................................................

		private bool completeCheckRunning;

		private ISystemCheckViewModel viewModelHost;

		#endregion fields
		#region construction .................................................................

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemCheckWorkflowPageViewModelBase"/> class.
		/// </summary>
		/// <param name="container">The execution context.</param>
		protected SystemCheckWorkflowPageViewModelBase(IUnityContainer container)
			: base(container)
		{
			this.CreateLocalCommands();
		}

		#endregion construction
		#region Commands .....................................................................

		/// <summary>
		/// Gets the command used to continue the workflow from this page.
		/// </summary>
		public WelreviaCommand ContinueCommand { get; private set; }

		private void OnContinueCommand(EmptyCommandArgument parameter)
		{
			this.Host.MoveToNextWorkflow();
		}

		private bool OnContinueCommandCanExecute(EmptyCommandArgument parameter)
		{
			return this.IsCompleteCheckRunning
				? this.IsInFinalState
				: false;
        }

		/// <summary>
		/// Gets the command used to stop a running complete check.
		/// </summary>
		public WelreviaCommand StopCompleteCheckCommand { get; private set; }

		private void OnStopCompleteCheckCommand(EmptyCommandArgument parameter)
		{
			// always log if user stops Complete Check
			this.GetLogger().Log(LogLevel.Warning, LogCategory.User, LogMessages.SystemCheck_IVD_CompleteCheckStoppedByUser);

			this.Host.Abort();
		}

		private bool OnStopCompleteCheckCommandCanExecute(EmptyCommandArgument parameter)
		{
			return (this.IsCompleteCheckRunning && this.IsInFinalState)
				? !this.Host.IsOnLastPage
				: false;
		}

		/// <summary>
		/// Gets the cancel command; system check pages provide none.
		/// </summary>
		public WelreviaCommand CancelCommand
		{
			get { return null; }
		}
       #endregion Commands

		#region properties ...................................................................

		/// <summary>
		/// Gets a value indicating whether this instance is the complete check running.
		/// </summary>
		/// <value><c>true</c> if this instance is the complete check running; otherwise, <c>false</c>.</value>
		public bool IsCompleteCheckRunning
		{
			get { return this.completeCheckRunning; }

			set
			{
				if (this.completeCheckRunning != value)
				{
					this.completeCheckRunning = value;
					this.OnPropertyChanged(x => x.IsCompleteCheckRunning);
				}
			}
		}

		/// <summary>
		/// Gets or sets the hosting view-model.
		/// </summary>
		/// <value>The host.</value>
		public ISystemCheckViewModel Host
		{
			get { return this.viewModelHost; }
			set { this.viewModelHost = value; }
		}
		#endregion properties

		#region helper .......................................................................

		private void CreateLocalCommands()
		{
			this.ContinueCommand = new WelreviaCommand(
				this,
				this.OnContinueCommand,
				this.OnContinueCommandCanExecute);

			this.StopCompleteCheckCommand = new WelreviaCommand(
				this,
				this.OnStopCompleteCheckCommand,
				this.OnStopCompleteCheckCommandCanExecute);
		}

		/// <summary>
		/// Reevaluates all the commands of this view model and raises the appropriate events.
		/// </summary>
		/// <remarks>This method is called when certain view-model properties change, that might
		/// influence the status of a command to be enabled or disabled.</remarks>
		protected override void ReevaluateCommandsCanExecute()
		{
			base.ReevaluateCommandsCanExecute();

			this.ContinueCommand.RaiseCanExecuteChanged();
			this.StopCompleteCheckCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Can be called in derived classes to notify all dependent elements
		/// that the state of detail edit has switched to <c>true</c>.
		/// </summary>
		protected override void EnterDetailEditMode()
		{
			if (this.IsCompleteCheckRunning)
			{
				//no detail editing while complete check is running
			}
			else
			{
				base.EnterDetailEditMode();
			}
		}
		/// <summary>
		/// Can be called in derived classes to notify all dependent elements
		/// that the state of detail edit has switched to <c>false</c>.
		/// </summary>
		protected override void LeaveDetailEditMode()
		{
			if (this.IsCompleteCheckRunning)
			{
				//no detail editing while complete check is running
			}
			else
			{
				base.LeaveDetailEditMode();
			}
		}
        #endregion helper
	}
}
