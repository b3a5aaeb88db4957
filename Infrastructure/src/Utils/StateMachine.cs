using WelreVia.Shared.Exceptions;
using Welrevia.ObjectModel.BaseClasses;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// This class represents the ViewModel state machine, which stores the current and previous state.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class StateMachine : ModelBase
    {
        #region Private Fields

        private ViewModelState _currentViewModelState;
        private ViewModelState _previousViewModelState;

        #endregion Private Fields

        #region Contructors

        public StateMachine()
        {
            LicenseManager.Validate(typeof(StateMachine));

            LicenseChecks.DoPropertyChecks();
        }

        #endregion Contructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the current ViewModelState.
        /// </summary>
        public ViewModelState CurrentViewModelState
        {
            get { return _currentViewModelState; }
            set
            {
                // Assigning the current value again changes nothing: the previous state is kept
                // and no notification is raised.
                if (_currentViewModelState != value)
                {
                    // The old value must be saved before it is overwritten. PreviousViewModelState
                    // raises no PropertyChanged event of its own.
                    PreviousViewModelState = _currentViewModelState;
                    _currentViewModelState = value;

                    OnPropertyChanged("CurrentViewModelState");
                }
            }
        }

        /// <summary>
        /// Gets or sets the previous ViewModelState.
        /// </summary>
        public ViewModelState PreviousViewModelState
        {
            get { return _previousViewModelState; }
            // The public setter writes directly, raises no notification, and can make the previous
            // state differ from the state actually left.
            set { _previousViewModelState = value; }
        }

        #endregion Public Properties
    }
}
