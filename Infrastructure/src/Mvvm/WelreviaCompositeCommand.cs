namespace Welrevia.Infrastructure.Mvvm
{
    using System.ComponentModel;
    using Microsoft.Practices.Composite.Presentation.Commands;

    /// <summary>
    /// A global command (menu, tool bar) that executes the commands the view models register with it, and that
    /// its command container enables or disables.
    /// </summary>
    public class WelreviaCompositeCommand : CompositeCommand, IWelreviaCommand
    {
        #region Fields

        private bool isExecutable = true;
        private bool isVisible = true;

        #endregion Fields

        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the command may execute at all.
        /// </summary>
        public bool IsExecutable
        {
            get { return this.isExecutable; }
            set
            {
                if (value != this.isExecutable)
                {
                    this.isExecutable = value;
                    this.OnPropertyChanged("IsExecutable");
                    this.OnCanExecuteChanged();
                }
            }
        }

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

        #endregion Properties

        #region Methods

        /// <summary>
        /// Tells whether the command is executable and all its registered commands can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if the command can execute.</returns>
        public override bool CanExecute(object parameter)
        {
            return this.isExecutable && base.CanExecute(parameter);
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
