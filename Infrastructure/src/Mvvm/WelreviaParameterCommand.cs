namespace Welrevia.Infrastructure.Mvvm
{
    using System;
    using System.ComponentModel;
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// A command with a parameter of type <typeparamref name="T"/> that calls the methods of its view model.
    /// </summary>
    /// <typeparam name="T">The type of the parameter.</typeparam>
    public class WelreviaParameterCommand<T> : IWelreviaCommand
    {
        #region Fields

        private readonly IViewModel viewModel;
        private readonly Action<T> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;
        private bool isVisible = true;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaParameterCommand{T}"/> class that can always execute.
        /// </summary>
        /// <param name="viewModel">The view model of the command, or null.</param>
        /// <param name="executeMethod">The method that executes the command.</param>
        public WelreviaParameterCommand(IViewModel viewModel, Action<T> executeMethod)
            : this(viewModel, executeMethod, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaParameterCommand{T}"/> class.
        /// </summary>
        /// <param name="viewModel">The view model of the command, or null.</param>
        /// <param name="executeMethod">The method that executes the command.</param>
        /// <param name="canExecuteMethod">The method that tells whether the command can execute, or null.</param>
        public WelreviaParameterCommand(IViewModel viewModel, Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            this.viewModel = viewModel;
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Occurs when the result of <see cref="CanExecute(T)"/> may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the command is shown.
        /// </summary>
        public bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                if (value != this.isVisible)
                {
                    this.isVisible = value;
                    this.OnPropertyChanged("IsVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the view model shows the wait cursor while the command executes.
        /// </summary>
        public bool SetWaitCursorDuringExceution { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Tells whether the command can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if the command can execute.</returns>
        public virtual bool CanExecute(T parameter)
        {
            return this.canExecuteMethod == null || this.canExecuteMethod(parameter);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Execute(T parameter)
        {
            bool waitCursor = this.SetWaitCursorDuringExceution && this.viewModel != null;
            if (waitCursor)
            {
                this.viewModel.SetWaitCursor(true);
            }

            try
            {
                this.executeMethod(parameter);
            }
            finally
            {
                if (waitCursor)
                {
                    this.viewModel.SetWaitCursor(false);
                }
            }
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/>.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        bool System.Windows.Input.ICommand.CanExecute(object parameter)
        {
            return this.CanExecute(parameter == null ? default(T) : (T)parameter);
        }

        void System.Windows.Input.ICommand.Execute(object parameter)
        {
            this.Execute(parameter == null ? default(T) : (T)parameter);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
    }
}
