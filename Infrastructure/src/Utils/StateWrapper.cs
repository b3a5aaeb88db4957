using System;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Encapsulates a state to show its progress.
    /// </summary>
    public class StateWrapper<T> : PropertyChangedBase
    {
        private TimeSpan m_EstimatedTimeRemaining;
        private TimeSpan m_EstimatedTimeTotal = TimeSpan.Zero;
        private bool m_IsActive = false;
        private bool m_IsInternalState = false;
        private bool m_CanAbort = false;
        private string m_Message = string.Empty;
        private object m_Data = null;
        private T m_State;

        /// <summary>
        /// Initializes a new instance of the StateWrapper class without a message.
        /// </summary>
        /// <param name="state">Defines the state that this wrapper contains.</param>
        public StateWrapper(T state)
            : this(state, false, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StateWrapper class.
        /// </summary>
        /// <param name="state">Defines the state that this wrapper contains.</param>
        /// <param name="message">Defines a message that is shown when selected.</param>
        public StateWrapper(T state, string message)
            : this(state, false, message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the StateWrapper class.
        /// </summary>
        /// <param name="state">Defines the state that this wrapper contains.</param>
        /// <param name="isInternalState">Specifies whether this state is only for internal use.</param>
        /// <param name="message">Defines a message that is shown when selected.</param>
        public StateWrapper(T state, bool isInternalState, string message)
        {
            m_EstimatedTimeRemaining = TimeSpan.Zero;
            m_EstimatedTimeTotal = TimeSpan.Zero;
            this.State = state;
            this.m_IsInternalState = isInternalState;
            this.m_Message = message;
            m_EstimatedTimeRemaining = TimeSpan.Zero;
            m_EstimatedTimeTotal = TimeSpan.Zero;
        }

        /// <summary>
        /// Gets the state that this wrapper contains.
        /// </summary>
        public T State
        {
            get
            {
                return m_State;
            }
            private set
            {
                m_State = value;
            }
        }

        /// <summary>
        /// Gets whether this state is active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                if (m_IsActive == value) return;
                m_IsActive = value;
                OnPropertyChanged("IsActive");
            }
        }

        /// <summary>
        /// Gets whether this state is only for internal use.
        /// </summary>
        public bool IsInternalState
        {
            get
            {
                return m_IsInternalState;
            }
            set
            {
                if (m_IsInternalState != value)
                {
                    m_IsInternalState = value;
                    OnPropertyChanged("IsInternalState");
                }
            }
        }

        /// <summary>
        /// Gets or sets the estimated time remaining.
        /// </summary>
        public TimeSpan EstimatedTimeRemaining
        {
            get
            {
                return m_EstimatedTimeRemaining;
            }
            set
            {
                if (m_EstimatedTimeRemaining == value) return;
                m_EstimatedTimeRemaining = value;
                OnPropertyChanged("EstimatedTimeRemaining");
                OnPropertyChanged("TotalCompletionInPercent");
            }
        }

        /// <summary>
        /// Gets or sets the total estimated time needed.
        /// </summary>
        public TimeSpan EstimatedTimeTotal
        {
            get
            {
                return m_EstimatedTimeTotal;
            }
            set
            {
                if (m_EstimatedTimeTotal == value) return;
                m_EstimatedTimeTotal = value;
                OnPropertyChanged("EstimatedTimeTotal");
                OnPropertyChanged("TotalCompletionInPercent");
            }
        }

        /// <summary>
        /// Gets the total completion in percent.
        /// </summary>
        public int TotalCompletionInPercent
        {
            get
            {
                if (EstimatedTimeTotal != TimeSpan.Zero)
                {
                    double remainingTicks = EstimatedTimeRemaining.Ticks;
                    double totalTicks = EstimatedTimeTotal.Ticks;

                    return (int)Math.Min(100, (totalTicks - remainingTicks) / totalTicks * 100);
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Specifies whether the execution of this state can be aborted.
        /// </summary>
        public bool CanAbort
        {
            get
            {
                return m_CanAbort;
            }
            set
            {
                if (m_CanAbort != value)
                {
                    m_CanAbort = value;
                    OnPropertyChanged("CanAbort");
                }
            }
        }

        /// <summary>
        /// Gets or sets a message that describes a state.
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                if (value != m_Message)
                {
                    m_Message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets or sets the data associated with this state.
        /// </summary>
        public object Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                if (value != m_Data)
                {
                    m_Data = value;
                    OnPropertyChanged("Data");
                }
            }
        }
    }
}
