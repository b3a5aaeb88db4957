namespace Welrevia.Infrastructure.GlobalDialogs.ConfirmationDialog
{
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;

    /// <summary>
    /// Asks the user to confirm, with the buttons of a <see cref="MessageBoxButton"/>.
    /// </summary>
    public class ConfirmationDialogViewModel : ModalDialogViewModelBase, IConfirmationDialog
    {
        #region Fields

        private string titleMessage;
        private string message;
        private MessageBoxButton buttons;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public ConfirmationDialogViewModel(IConfirmationDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
            this.YesCommand = new WelreviaCommand(this, empty => this.CloseView(MessageBoxResult.Yes));
            this.NoCommand = new WelreviaCommand(this, empty => this.CloseView(MessageBoxResult.No));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the command that closes the dialog with <see cref="MessageBoxResult.Yes"/>.
        /// </summary>
        public WelreviaCommand YesCommand { get; private set; }

        /// <summary>
        /// Gets the command that closes the dialog with <see cref="MessageBoxResult.No"/>.
        /// </summary>
        public WelreviaCommand NoCommand { get; private set; }

        /// <summary>
        /// Gets the title of the question.
        /// </summary>
        public string TitleMessage
        {
            get { return this.titleMessage; }
            private set
            {
                this.titleMessage = value;
                this.OnPropertyChanged("TitleMessage");
            }
        }

        /// <summary>
        /// Gets the text of the question.
        /// </summary>
        public string Message
        {
            get { return this.message; }
            private set
            {
                this.message = value;
                this.OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the OK button is shown.
        /// </summary>
        public bool IsOkVisible
        {
            get { return this.buttons == MessageBoxButton.OK || this.buttons == MessageBoxButton.OKCancel; }
        }

        /// <summary>
        /// Gets a value indicating whether the Yes and No buttons are shown.
        /// </summary>
        public bool IsYesNoVisible
        {
            get { return this.buttons == MessageBoxButton.YesNo || this.buttons == MessageBoxButton.YesNoCancel; }
        }

        /// <summary>
        /// Gets a value indicating whether the Cancel button is shown.
        /// </summary>
        public bool IsCancelVisible
        {
            get { return this.buttons == MessageBoxButton.OKCancel || this.buttons == MessageBoxButton.YesNoCancel; }
        }

        #endregion Properties

        #region IConfirmationDialog Members

        /// <summary>
        /// Asks the question with OK and Cancel.
        /// </summary>
        /// <param name="titleMessage">The question.</param>
        /// <returns>The button the user chose.</returns>
        public MessageBoxResult ShowDialog(string titleMessage)
        {
            return this.ShowDialog(titleMessage, MessageBoxButton.OKCancel);
        }

        /// <summary>
        /// Asks the question with the buttons.
        /// </summary>
        /// <param name="titleMessage">The question.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>The button the user chose.</returns>
        public MessageBoxResult ShowDialog(string titleMessage, MessageBoxButton buttons)
        {
            return this.ShowDialog(titleMessage, string.Empty, buttons);
        }

        /// <summary>
        /// Asks the question with its text and the buttons.
        /// </summary>
        /// <param name="titleMessage">The title of the question.</param>
        /// <param name="bodyMessage">The text of the question.</param>
        /// <param name="buttons">The buttons.</param>
        /// <returns>The button the user chose.</returns>
        public MessageBoxResult ShowDialog(string titleMessage, string bodyMessage, MessageBoxButton buttons)
        {
            return this.ShowDialog(titleMessage, bodyMessage, buttons, false);
        }

        /// <summary>
        /// Asks the question with its text and the buttons, above the other dialogs when it has high priority.
        /// </summary>
        /// <param name="titleMessage">The title of the question.</param>
        /// <param name="bodyMessage">The text of the question.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="highPriority">True to show the question above the other dialogs.</param>
        /// <returns>The button the user chose.</returns>
        public MessageBoxResult ShowDialog(string titleMessage, string bodyMessage, MessageBoxButton buttons, bool highPriority)
        {
            this.TitleMessage = titleMessage;
            this.Message = bodyMessage;
            this.buttons = buttons;
            this.OnPropertyChanged("IsOkVisible");
            this.OnPropertyChanged("IsYesNoVisible");
            this.OnPropertyChanged("IsCancelVisible");
            return this.ShowView(highPriority);
        }

        #endregion IConfirmationDialog Members
    }
}
