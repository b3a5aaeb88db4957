using System;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Class to estimate the amount of time remaining for an action.
    /// </summary>
    public class TimeRemainingEstimator
    {
        private StateWrapper<VisualizationState> m_CurrentState;
        private IViewModel m_OriginatingVM;

        private bool m_IsActive;
        private DateTime m_StartEstimateTime;
        private DateTime m_ChangedEstimateTime;

        private static object s_ReferenceSync = new object();
        private static TimeSpan s_ReferenceElapsedTime = TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the TimeRemainingEstimator class.
        /// </summary>
        /// <param name="originatingVM">Defines the view model that instantiated this class.</param>
        public TimeRemainingEstimator(IViewModel originatingVM)
        {
            m_OriginatingVM = originatingVM;

            m_StartEstimateTime = DateTime.UtcNow;
            m_ChangedEstimateTime = m_StartEstimateTime;
            m_CurrentState = new StateWrapper<VisualizationState>(VisualizationState.Unknown, string.Empty);
        }

        /// <summary>
        /// Occurs when that the CurrentState has changed.
        /// </summary>
        public event EventHandler CurrentStateChanged;

        /// <summary>
        /// Gets or sets whether this estimator is active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                if (m_IsActive != value)
                {
                    m_IsActive = value;
                    m_OriginatingVM.CurrentState.IsActive = value;

                    if (value == false)
                    {
                        SetTimespan();
                        m_CurrentState = new StateWrapper<VisualizationState>(VisualizationState.Unknown, string.Empty);
                    }
                    else
                    {
                        m_StartEstimateTime = DateTime.UtcNow;
                        m_ChangedEstimateTime = m_StartEstimateTime;
                    }
                    m_OriginatingVM.OnPropertyChanged("DisableGraphVisualization");
                }
            }
        }

        /// <summary>
        /// Gets the current state that is tracked.
        /// </summary>
        public StateWrapper<VisualizationState> CurrentState
        {
            get
            {
                return m_CurrentState;
            }
        }

        /// <summary>
        /// Sets the current tracked state.
        /// </summary>
        /// <param name="state">Defines the state being tracked.</param>
        /// <param name="estimatedTimeTotal">Defines the estimated time for the specified state.</param>
        public void SetState(VisualizationState state, TimeSpan estimatedTimeTotal)
        {
            SetTimespan();

            if (m_OriginatingVM != null)
                m_CurrentState = new StateWrapper<VisualizationState>(state, false, m_OriginatingVM.CurrentState.Message) { CanAbort = m_OriginatingVM.CurrentState.CanAbort };
            else
                m_CurrentState = new StateWrapper<VisualizationState>(VisualizationState.Unknown, string.Empty);

            EstimatedTimeTotal = estimatedTimeTotal;
        }

        /// <summary>
        /// Sets the message associated with the current state.
        /// </summary>
        /// <param name="message">Defines the message.</param>
        public void SetMessage(string message)
        {
            SetTimespan();

            if (m_CurrentState != null)
                m_CurrentState.Message = message;
        }

        /// <summary>
        /// Reverts the state to its original state.
        /// </summary>
        public void RevertState()
        {
            StateWrapper<VisualizationState> prevState = m_OriginatingVM.CurrentState;

            if (prevState.IsInternalState == false)
            {
                SetTimespan();

                TimeSpan est = TimeSpan.Zero;
                if (prevState.EstimatedTimeTotal != TimeSpan.Zero)
                    est = prevState.EstimatedTimeTotal - prevState.EstimatedTimeRemaining;

                SetState(prevState.State, est);
                CurrentState.Message = prevState.Message;
            }
        }

        /// <summary>
        /// Gets or sets the estimated time remaining.
        /// </summary>
        public TimeSpan EstimatedTimeRemaining
        {
            get
            {
                if (EstimatedTimeTotal == TimeSpan.Zero)
                    return TimeSpan.Zero;

                TimeSpan newRemaining = EstimatedTimeTotal - s_ReferenceElapsedTime;

                lock (s_ReferenceSync)
                {
                    if (DateTime.UtcNow - m_ChangedEstimateTime > new TimeSpan(0, 0, 0, 0, 500))
                    {
                        newRemaining = EstimatedTimeTotal - (DateTime.UtcNow - m_StartEstimateTime);

                        if (s_ReferenceElapsedTime == TimeSpan.Zero)
                        {
                            s_ReferenceElapsedTime = DateTime.UtcNow - m_StartEstimateTime;
                        }
                        else
                        {
                            // Let's do an asymptotic medium...only if we are near the original value
                            if (Math.Abs(s_ReferenceElapsedTime.TotalSeconds - newRemaining.TotalSeconds) < 100)
                            {
                                if (s_ReferenceElapsedTime > TimeSpan.Zero)
                                    newRemaining = TimeSpan.FromTicks((s_ReferenceElapsedTime.Ticks * 3 + newRemaining.Ticks * 1) / 4);
                            }
                            else
                            {
                                // It's just too different...don't ease it's change...
                                s_ReferenceElapsedTime = DateTime.UtcNow - m_StartEstimateTime;
                            }
                        }

                        m_ChangedEstimateTime = DateTime.UtcNow;
                    }
                }

                if (newRemaining.TotalMilliseconds <= 0)
                    return TimeSpan.Zero;

                return newRemaining;
            }
        }

        /// <summary>
        /// Gets or sets the total estimated time needed.
        /// </summary>
        public TimeSpan EstimatedTimeTotal
        {
            get
            {
                if (m_CurrentState != null)
                    return m_CurrentState.EstimatedTimeTotal;
                return TimeSpan.Zero;
            }
            set
            {
                if (value != EstimatedTimeTotal)
                {
                    if (CurrentState == null)
                        SetState(VisualizationState.Unknown, value);
                    else
                    {
                        CurrentState.EstimatedTimeTotal = value;
                    }

                    IsActive = value != TimeSpan.Zero;
                }
            }
        }

        #region Private Helpers
        /// <summary>
        /// Sets the duration of the last state.
        /// </summary>
        private void SetTimespan()
        {
            if (m_OriginatingVM != null && m_OriginatingVM.CurrentState != null)
                m_OriginatingVM.CurrentState.EstimatedTimeRemaining = EstimatedTimeRemaining;
        }
        #endregion
    }
}
