namespace Welrevia.Infrastructure.GlobalDialogs.SaveAsDialog
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;

    /// <summary>
    /// Asks for a name (of a file or a new folder); OK is possible only while the name context accepts the name.
    /// </summary>
    public class SaveAsDialogViewModel : ModalDialogViewModelBase, ISaveAsDialog
    {
        #region Fields

        private FileNameContext fileNameContext;
        private string caption;
        private string inputLabel;
        private string errorMessage;
        private bool showIvdProperty;
        private bool showRalsatraProperty;
        private string option1Name;
        private string option2Name;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveAsDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public SaveAsDialogViewModel(ISaveAsDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the name context that holds and checks the name.
        /// </summary>
        public FileNameContext FileNameContext
        {
            get { return this.fileNameContext; }
            private set
            {
                if (this.fileNameContext != null)
                {
                    this.fileNameContext.PropertyChanged -= this.OnFileNameContextPropertyChanged;
                }

                this.fileNameContext = value;
                this.fileNameContext.PropertyChanged += this.OnFileNameContextPropertyChanged;
                this.OnPropertyChanged("FileNameContext");
                this.UpdateErrorMessage();
            }
        }

        /// <summary>
        /// Gets the caption of the dialog.
        /// </summary>
        public string Caption
        {
            get { return this.caption; }
            private set
            {
                this.caption = value;
                this.OnPropertyChanged("Caption");
            }
        }

        /// <summary>
        /// Gets the label of the name input.
        /// </summary>
        public string InputLabel
        {
            get { return this.inputLabel; }
            private set
            {
                this.inputLabel = value;
                this.OnPropertyChanged("InputLabel");
            }
        }

        /// <summary>
        /// Gets why the name is not accepted, or an empty text.
        /// </summary>
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            private set
            {
                this.errorMessage = value;
                this.OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the IVD property is shown.
        /// </summary>
        public bool ShowIvdProperty
        {
            get { return this.showIvdProperty; }
            private set
            {
                this.showIvdProperty = value;
                this.OnPropertyChanged("ShowIvdProperty");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Ralsatra property is shown.
        /// </summary>
        public bool ShowRalsatraProperty
        {
            get { return this.showRalsatraProperty; }
            private set
            {
                this.showRalsatraProperty = value;
                this.OnPropertyChanged("ShowRalsatraProperty");
            }
        }

        /// <summary>
        /// Gets the name of the first option, or null when it is not shown.
        /// </summary>
        public string Option1Name
        {
            get { return this.option1Name; }
            private set
            {
                this.option1Name = value;
                this.OnPropertyChanged("Option1Name");
            }
        }

        /// <summary>
        /// Gets the name of the second option, or null when it is not shown.
        /// </summary>
        public string Option2Name
        {
            get { return this.option2Name; }
            private set
            {
                this.option2Name = value;
                this.OnPropertyChanged("Option2Name");
            }
        }

        #endregion Properties

        #region ISaveAsDialog Members

        /// <summary>
        /// Asks for a name.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption)
        {
            return this.ShowDialog(fileNameContext, caption, string.Empty, false, false, null, null, false);
        }

        /// <summary>
        /// Asks for a name with a label.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="inputLabel">The label of the name.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel)
        {
            return this.ShowDialog(fileNameContext, caption, inputLabel, false, false, null, null, false);
        }

        /// <summary>
        /// Asks for a name and shows the IVD and Ralsatra properties.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="showIvdProperty">True to show the IVD property.</param>
        /// <param name="showRalsatraProperty">True to show the Ralsatra property.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, bool showIvdProperty, bool showRalsatraProperty)
        {
            return this.ShowDialog(fileNameContext, caption, string.Empty, showIvdProperty, showRalsatraProperty, null, null, false);
        }

        /// <summary>
        /// Asks for a name with a label and shows the IVD and Ralsatra properties.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="inputLabel">The label of the name.</param>
        /// <param name="showIvdProperty">True to show the IVD property.</param>
        /// <param name="showRalsatraProperty">True to show the Ralsatra property.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, bool showIvdProperty, bool showRalsatraProperty)
        {
            return this.ShowDialog(fileNameContext, caption, inputLabel, showIvdProperty, showRalsatraProperty, null, null, false);
        }

        /// <summary>
        /// Asks for a name with a label and two options.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="inputLabel">The label of the name.</param>
        /// <param name="option1Name">The name of the first option.</param>
        /// <param name="option2Name">The name of the second option.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, string option1Name, string option2Name)
        {
            return this.ShowDialog(fileNameContext, caption, inputLabel, false, false, option1Name, option2Name, false);
        }

        /// <summary>
        /// Asks for a name with a label, the IVD and Ralsatra properties and two options.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="inputLabel">The label of the name.</param>
        /// <param name="showIvdProperty">True to show the IVD property.</param>
        /// <param name="showRalsatraProperty">True to show the Ralsatra property.</param>
        /// <param name="option1Name">The name of the first option.</param>
        /// <param name="option2Name">The name of the second option.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, bool showIvdProperty, bool showRalsatraProperty, string option1Name, string option2Name)
        {
            return this.ShowDialog(fileNameContext, caption, inputLabel, showIvdProperty, showRalsatraProperty, option1Name, option2Name, false);
        }

        /// <summary>
        /// Asks for a name with a label, above the other dialogs when asked.
        /// </summary>
        /// <param name="fileNameContext">The name context.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="inputLabel">The label of the name.</param>
        /// <param name="displayPopupDialog">True to show the dialog above the other dialogs.</param>
        /// <returns><see cref="MessageBoxResult.OK"/> when the name has been accepted.</returns>
        public MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, bool displayPopupDialog)
        {
            return this.ShowDialog(fileNameContext, caption, inputLabel, false, false, null, null, displayPopupDialog);
        }

        #endregion ISaveAsDialog Members

        #region Protected Methods

        /// <summary>
        /// Tells whether the name context accepts the name.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>True if the name is accepted.</returns>
        protected override bool OnOkayCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.fileNameContext != null && this.fileNameContext.IsValid();
        }

        #endregion Protected Methods

        #region Private Methods

        private MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, bool showIvdProperty, bool showRalsatraProperty, string option1Name, string option2Name, bool displayPopupDialog)
        {
            this.FileNameContext = fileNameContext;
            this.Caption = caption;
            this.InputLabel = inputLabel;
            this.ShowIvdProperty = showIvdProperty;
            this.ShowRalsatraProperty = showRalsatraProperty;
            this.Option1Name = option1Name;
            this.Option2Name = option2Name;
            return this.ShowView(displayPopupDialog);
        }

        private void OnFileNameContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdateErrorMessage();
        }

        private void UpdateErrorMessage()
        {
            this.ErrorMessage = string.Join(System.Environment.NewLine, this.fileNameContext.Validate().Select(result => result.Message));
            this.OkayCommand.RaiseCanExecuteChanged();
        }

        #endregion Private Methods
    }
}
