namespace Welrevia.Infrastructure.GlobalDialogs.ProgressBarDialog
{
    using System;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;

    /// <summary>
    /// Shows the progress of a long operation above the other dialogs until the operation closes it; the user
    /// may abort the operation.
    /// </summary>
    public class ProgressBarDialogViewModel : DialogViewModelBase, IProgressBarDialog
    {
        #region Fields

        private string titleMessage;
        private string message;
        private double progressValue;
        private bool isIndeterminate;
        private Action<IProgressBarDialog> processAbortedAction;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressBarDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public ProgressBarDialogViewModel(IProgressBarDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
            this.AbortCommand = new WelreviaCommand(this, this.OnAbortCommand, empty => this.processAbortedAction != null);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the command that aborts the operation.
        /// </summary>
        public WelreviaCommand AbortCommand { get; private set; }

        /// <summary>
        /// Gets the title.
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
        /// Gets the message of the progress.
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
        /// Gets the progress, from 0 to 100.
        /// </summary>
        public double ProgressValue
        {
            get { return this.progressValue; }
            private set
            {
                this.progressValue = value;
                this.OnPropertyChanged("ProgressValue");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the progress is unknown.
        /// </summary>
        public bool IsIndeterminate
        {
            get { return this.isIndeterminate; }
            private set
            {
                this.isIndeterminate = value;
                this.OnPropertyChanged("IsIndeterminate");
            }
        }

        #endregion Properties

        #region IProgressBarDialog Members

        /// <summary>
        /// Shows the dialog above the other dialogs; it stays until <see cref="CloseDialog"/>.
        /// </summary>
        /// <param name="titleMessage">The title.</param>
        /// <param name="bodyMessage">The message.</param>
        /// <param name="progressBarIsIndeterminate">True if the progress is unknown.</param>
        /// <param name="processAbortedAction">Called when the user aborts, or null if he cannot.</param>
        public void ShowDialog(string titleMessage, string bodyMessage, bool progressBarIsIndeterminate, Action<IProgressBarDialog> processAbortedAction)
        {
            this.TitleMessage = titleMessage;
            this.Message = bodyMessage;
            this.IsIndeterminate = progressBarIsIndeterminate;
            this.ProgressValue = 0;
            this.processAbortedAction = processAbortedAction;
            this.AbortCommand.RaiseCanExecuteChanged();

            this.DisableAllViewsInPopupDialogRegion();
            IRegion region = this.RegionManager.Regions[PopupDialogConstants.DialogRegionName];
            region.Add(this.View);
            region.Activate(this.View);
            this.SetViewVisible(true);
        }

        /// <summary>
        /// Shows the progress.
        /// </summary>
        /// <param name="progressValue">The progress, from 0 to 100.</param>
        /// <param name="progressMessage">The message of the progress.</param>
        public void UpdateDialog(double progressValue, string progressMessage)
        {
            this.ProgressValue = progressValue;
            this.Message = progressMessage;
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void CloseDialog()
        {
            this.RegionManager.Regions[PopupDialogConstants.DialogRegionName].Remove(this.View);
            this.SetViewVisible(false);
            this.EnableLastViewInPopupDialogRegionOrEnableMainView();
        }

        #endregion IProgressBarDialog Members

        private void OnAbortCommand(EmptyCommandArgument empty)
        {
            this.processAbortedAction(this);
        }
    }
}
