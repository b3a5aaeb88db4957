namespace Welrevia.ConfigurationUI
{
    using Welrevia.Infrastructure.Text;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// State machine used to communication state information among various view models in this application.
    /// </summary>
    public class StateMachine : ModelBase
    {
        private ViewModelState currentViewModelState;

        private ViewModelState previousViewModelState;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateMachine" /> class.
        /// </summary>
        public StateMachine()
        {
        }

        /// <summary>
        /// A property that handle getting and setting the Current View Model State for this view model.
        /// </summary>
        public ViewModelState CurrentViewModelState
        {
            get
            {
                return this.currentViewModelState;
            }

            set
            {
                // Assigning the same state does nothing, so the previous state is kept and no
                // notification is raised.
                if (this.currentViewModelState == value)
                {
                    return;
                }

                // The old value must be saved before it is overwritten, or the previous state
                // would be lost.
                this.previousViewModelState = this.currentViewModelState;
                this.currentViewModelState = value;
                // Both fields are already updated here, so listeners can read the previous state.
                this.OnPropertyChanged(StateMachineNames.CurrentViewModelState);
            }
        }

        /// <summary>
        /// A property that handles getting and setting the Previous View Model State for this view model.
        /// </summary>
        public ViewModelState PreviousViewModelState
        {
            get
            {
                return this.previousViewModelState;
            }

            set
            {
                // This raises no change notification and leaves the current state as it is.
                this.previousViewModelState = value;
            }
        }
    }
}
