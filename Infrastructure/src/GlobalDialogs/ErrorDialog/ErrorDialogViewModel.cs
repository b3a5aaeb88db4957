namespace Welrevia.Infrastructure.GlobalDialogs.ErrorDialog
{
    using System.Collections.Generic;
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;

    /// <summary>
    /// Shows one or more error descriptions.
    /// </summary>
    public class ErrorDialogViewModel : ModalDialogViewModelBase, IErrorDialog
    {
        #region Fields

        private string errorTitle;
        private List<string> errorDescriptions = new List<string>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public ErrorDialogViewModel(IErrorDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the title of the errors.
        /// </summary>
        public string ErrorTitle
        {
            get { return this.errorTitle; }
            private set
            {
                this.errorTitle = value;
                this.OnPropertyChanged("ErrorTitle");
            }
        }

        /// <summary>
        /// Gets the error descriptions.
        /// </summary>
        public List<string> ErrorDescriptions
        {
            get { return this.errorDescriptions; }
            private set
            {
                this.errorDescriptions = value;
                this.OnPropertyChanged("ErrorDescriptions");
            }
        }

        #endregion Properties

        #region IErrorDialog Members

        /// <summary>
        /// Shows an error.
        /// </summary>
        /// <param name="errorDescription">The error.</param>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog(string errorDescription)
        {
            return this.ShowDialog(errorDescription, false);
        }

        /// <summary>
        /// Shows errors.
        /// </summary>
        /// <param name="errorDescriptions">The errors.</param>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog(IEnumerable<string> errorDescriptions)
        {
            return this.ShowDialog(errorDescriptions, string.Empty);
        }

        /// <summary>
        /// Shows errors under a title.
        /// </summary>
        /// <param name="errorDescriptions">The errors.</param>
        /// <param name="errorTitle">The title.</param>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog(IEnumerable<string> errorDescriptions, string errorTitle)
        {
            this.ErrorTitle = errorTitle;
            this.ErrorDescriptions = new List<string>(errorDescriptions);
            return this.ShowView();
        }

        /// <summary>
        /// Shows an error, above the other dialogs when asked.
        /// </summary>
        /// <param name="errorDescription">The error.</param>
        /// <param name="displayPopupDialog">True to show the error above the other dialogs.</param>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog(string errorDescription, bool displayPopupDialog)
        {
            this.ErrorTitle = string.Empty;
            this.ErrorDescriptions = new List<string> { errorDescription };
            return this.ShowView(displayPopupDialog);
        }

        #endregion IErrorDialog Members
    }
}
