using System.Windows.Input;
using Unity;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    /// <summary>
    /// Placeholder for all properties of the mock console. This object
    /// has different descendants that hold behaviors for depending
    /// value types like boolean to represent check or combo boxes, or
    /// enums or integers to represent comboboxes or textboxes.
    /// </summary>
    public abstract class InstrumentMockConsoleObject : PropertyChangedBase
    {
        #region Fields

        private string _currentValue;
        private bool _dirtyProperty;
        private IUnityContainer _Container;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMockConsoleObject"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected InstrumentMockConsoleObject(IUnityContainer container)
        {
            Container = container;
            SendCommand = new WelreviaCommand(null, OnSendCommand, OnSendCommandCanExecute);
            RefreshCommand = new WelreviaCommand(null, OnRefreshCommand, OnRefreshCommandCanExecute);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>The container.</value>
        protected IUnityContainer Container
        {
            get { return _Container; }
            private set { _Container = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name of the mock property.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description of the mock property.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the property.
        /// </summary>
        /// <value>
        /// The property enum value.
        /// </value>
        public MockProperty Property { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="InstrumentMockConsoleObject"/> is dirty.
        /// </summary>
        /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
        public bool IsDirty
        {
            get { return _dirtyProperty; }
            set
            {
                if (_dirtyProperty == value) return;
                _dirtyProperty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public string CurrentValue
        {
            get { return _currentValue; }
            set
            {
                if (_currentValue == value) return;
                _currentValue = value;
                IsDirty = _currentValue != GetValue();
                OnPropertyChanged("CurrentValue");
            }
        }

        #endregion Properties

        #region Commands

        #region SendCommand

        /// <summary>
        /// Gets the send command.
        /// </summary>
        /// <value>The send command.</value>
        public ICommand SendCommand { get; private set; }

        /// <summary>
        /// Called when [send command].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void OnSendCommand(EmptyCommandArgument parameter)
        {
            if (IsDirty) SetValue(CurrentValue);

            IsDirty = false;
            CurrentValue = GetValue();
        }

        /// <summary>
        /// Called when [send command can execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        private bool OnSendCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }

        #endregion SendCommand

        #region RefreshCommand

        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        /// <value>The refresh command.</value>
        public ICommand RefreshCommand { get; private set; }

        /// <summary>
        /// Called when [refresh command].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void OnRefreshCommand(EmptyCommandArgument parameter)
        {
            CurrentValue = GetValue();
            IsDirty = false;
            OnUpdateValue();
        }

        /// <summary>
        /// Called when [refresh command can execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        private bool OnRefreshCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }

        #endregion RefreshCommand

        #endregion Commands

        #region Methods

        /// <summary>
        /// Called when [update value].
        /// </summary>
        protected abstract void OnUpdateValue();

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetValue(string value)
        {
            Container.Resolve<IRunControllerAdapter>().SetMockDeviceProperty(Property, value);
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        private string GetValue()
        {
            return Container.Resolve<IRunControllerAdapter>().GetMockDeviceProperty(Property);
        }

        #endregion Methods
    }
}
