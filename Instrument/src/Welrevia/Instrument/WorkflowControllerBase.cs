namespace Welrevia.Instrument
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Stateless;
    using Unity;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.Utility.BaseClasses;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// Base class of the instrument's workflow controllers: a Stateless state machine, the path of the states
    /// visited (the error states with the last error message), restart, the state-changed, initial-state-left and
    /// final-state-reached events, and a progress timer for the running state.
    /// </summary>
    /// <typeparam name="TState">The states of the workflow.</typeparam>
    /// <typeparam name="TTrigger">The triggers of the workflow.</typeparam>
    public abstract class WorkflowControllerBase<TState, TTrigger> : PropertyChangedBase, IWorkflowController<TState, TTrigger>
    {
        #region Fields
        private readonly IUnityContainer container;
        private readonly ObservableStatePathCollection<TState> historyPath = new ObservableStatePathCollection<TState>(new List<StateWrapper<TState>>());
        private StateMachine<TState, TTrigger> workflowStateMachine;
        private string lastErrorMessage = string.Empty;
        private IWelreviaDispatcherTimer progressTimer;
        private StateWrapper<TState> progressState;
        private DateTime progressStart;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowControllerBase{TState, TTrigger}"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected WorkflowControllerBase(IUnityContainer container)
        {
            this.container = container;
        }

        #region IWorkflowController
        /// <summary>
        /// Raised after each transition.
        /// </summary>
        public event EventHandler<StateChangedEventArgs> StateChanged;

        /// <summary>
        /// Raised when a transition ends in a final state.
        /// </summary>
        public event EventHandler FinalStateReached;

        /// <summary>
        /// Raised when a transition leaves the initial states.
        /// </summary>
        public event EventHandler InitialStateLeft;

        public IEnumerable<TTrigger> PermittedTriggers
        {
            get { return this.WorkflowStateMachine.GetPermittedTriggers(); }
        }

        public TState CurrentState
        {
            get { return this.WorkflowStateMachine.State; }
        }

        public ObservableStatePathCollection<TState> HistoryPath
        {
            get { return this.historyPath; }
        }

        public bool HasFollowUpStates
        {
            get { return !this.IsInFinalState && this.PermittedTriggers.Any(); }
        }

        public bool IsInFinalState
        {
            get { return this.FinalStates.Contains(this.CurrentState); }
        }

        public bool IsInInitialState
        {
            get { return this.InitialStates.Contains(this.CurrentState); }
        }

        /// <summary>
        /// Fires the trigger.
        /// </summary>
        public void PerformTransition(TTrigger trigger)
        {
            this.WorkflowStateMachine.Fire(trigger);
        }

        /// <summary>
        /// Drops what the workflow waits for and starts it again from its initial state.
        /// </summary>
        public void RestartWorkflow()
        {
            this.OnRestartWorkflow();
            this.ResetProgressTimer();
            this.lastErrorMessage = string.Empty;
            this.historyPath.Clear();
            this.InitializeStateMachine();
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Gets the container.
        /// </summary>
        protected IUnityContainer Container
        {
            get { return this.container; }
        }

        /// <summary>
        /// Gets or sets the state machine of the workflow; its transitions raise the controller's events.
        /// </summary>
        protected StateMachine<TState, TTrigger> WorkflowStateMachine
        {
            get
            {
                return this.workflowStateMachine;
            }

            set
            {
                this.workflowStateMachine = value;
                this.workflowStateMachine.OnTransitionCompleted(this.OnTransitionCompleted);
            }
        }

        /// <summary>
        /// Gets the states a workflow starts in.
        /// </summary>
        protected abstract IEnumerable<TState> InitialStates { get; }

        /// <summary>
        /// Gets the states a workflow ends in.
        /// </summary>
        protected abstract IEnumerable<TState> FinalStates { get; }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        public IWelreviaLoggerFacade GetLogger()
        {
            return this.container.Resolve<IWelreviaLoggerFacade>();
        }

        /// <summary>
        /// Creates and configures the state machine.
        /// </summary>
        protected abstract void InitializeStateMachine();

        /// <summary>
        /// Drops the subscriptions of a running workflow before it restarts.
        /// </summary>
        protected abstract void OnRestartWorkflow();

        /// <summary>
        /// Adds the state, as the active one, to the path.
        /// </summary>
        protected void AddToCurrentPath(TState state)
        {
            this.AddToPath(new StateWrapper<TState>(state, string.Empty));
        }

        /// <summary>
        /// Adds the state, only for internal use, to the path.
        /// </summary>
        protected void AddToCurrentPathAsInternal(TState state)
        {
            this.AddToPath(new StateWrapper<TState>(state, true, string.Empty));
        }

        /// <summary>
        /// Adds the error state to the path, with the last error message.
        /// </summary>
        protected void AddToCurrentPathAsError(TState state)
        {
            this.AddToPath(new StateWrapper<TState>(state, this.lastErrorMessage));
        }

        /// <summary>
        /// Keeps the error message shown with the next error state.
        /// </summary>
        protected void SetLastErrorMessage(string message)
        {
            this.lastErrorMessage = message;
        }

        /// <summary>
        /// Counts down the estimated time of the current state.
        /// </summary>
        /// <param name="durationInSeconds">The estimated duration.</param>
        /// <param name="canAbort">Whether the state can be aborted meanwhile.</param>
        protected void InitializeProgressTimer(int durationInSeconds, bool canAbort)
        {
            this.ResetProgressTimer();
            if (this.historyPath.Count == 0)
            {
                return;
            }

            this.progressState = this.historyPath.Last();
            this.progressState.CanAbort = canAbort;
            this.progressState.EstimatedTimeTotal = TimeSpan.FromSeconds(durationInSeconds);
            this.progressState.EstimatedTimeRemaining = this.progressState.EstimatedTimeTotal;
            this.progressStart = DateTime.Now;
            this.progressTimer = this.container.Resolve<IWelreviaDispatcherTimer>();
            this.progressTimer.Interval = TimeSpan.FromSeconds(1);
            this.progressTimer.Tick += this.OnProgressTimerTick;
            this.progressTimer.Start();
        }

        /// <summary>
        /// Stops the count-down of the current state.
        /// </summary>
        protected void ResetProgressTimer()
        {
            if (this.progressTimer != null)
            {
                this.progressTimer.Stop();
                this.progressTimer.Tick -= this.OnProgressTimerTick;
                this.progressTimer = null;
            }

            if (this.progressState != null)
            {
                this.progressState.CanAbort = false;
                this.progressState.EstimatedTimeRemaining = TimeSpan.Zero;
                this.progressState = null;
            }
        }
        #endregion

        #region Private methods
        private void AddToPath(StateWrapper<TState> state)
        {
            foreach (StateWrapper<TState> visited in this.historyPath)
            {
                visited.IsActive = false;
            }

            state.IsActive = true;
            this.historyPath.Add(state);
        }

        private void OnProgressTimerTick(object sender, EventArgs e)
        {
            TimeSpan remaining = this.progressState.EstimatedTimeTotal - (DateTime.Now - this.progressStart);
            this.progressState.EstimatedTimeRemaining = remaining > TimeSpan.Zero ? remaining : TimeSpan.Zero;
        }

        private void OnTransitionCompleted(StateMachine<TState, TTrigger>.Transition transition)
        {
            if (this.StateChanged != null)
            {
                this.StateChanged(this, new StateChangedEventArgs());
            }

            if (this.InitialStateLeft != null && this.InitialStates.Contains(transition.Source) && !this.InitialStates.Contains(transition.Destination))
            {
                this.InitialStateLeft(this, EventArgs.Empty);
            }

            if (this.FinalStateReached != null && this.FinalStates.Contains(transition.Destination) && this.IsInFinalState)
            {
                this.FinalStateReached(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
