namespace Welrevia.Infrastructure.BaseClasses
{
    using System.Windows;
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;

    /// <summary>
    /// Base class of the modal dialogs: <see cref="ShowView()"/> shows the view in the dialog region (or the popup
    /// dialog region) and returns when <see cref="CloseView(MessageBoxResult)"/> has closed it, with the result of the
    /// button that closed it.
    /// </summary>
    public abstract class ModalDialogViewModelBase : DialogViewModelBase
    {
        #region Fields

        private DispatcherFrame dialogFrame;
        private string dialogRegionName;
        private int dialogResult;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModalDialogViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        protected ModalDialogViewModelBase(IUnityContainer container)
            : base(container)
        {
            this.OkayCommand = new WelreviaCommand(this, this.OnOkayCommand, this.OnOkayCommandCanExecute);
            this.CancelCommand = new WelreviaCommand(this, this.OnCancelCommand, this.OnCancelCommandCanExecute);
        }

        #endregion Constructors

        #region Commands

        /// <summary>
        /// Gets the command that closes the dialog with <see cref="MessageBoxResult.OK"/>.
        /// </summary>
        public WelreviaCommand OkayCommand { get; private set; }

        /// <summary>
        /// Gets the command that closes the dialog with <see cref="MessageBoxResult.Cancel"/>.
        /// </summary>
        public WelreviaCommand CancelCommand { get; private set; }

        /// <summary>
        /// Tells whether the dialog can be closed with OK.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>True if the dialog can be closed with OK.</returns>
        protected virtual bool OnOkayCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog with <see cref="MessageBoxResult.OK"/>.
        /// </summary>
        /// <param name="empty">Not used.</param>
        protected virtual void OnOkayCommand(EmptyCommandArgument empty)
        {
            this.CloseView(MessageBoxResult.OK);
        }

        /// <summary>
        /// Tells whether the dialog can be cancelled.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>True if the dialog can be cancelled.</returns>
        protected virtual bool OnCancelCommandCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog with <see cref="MessageBoxResult.Cancel"/>.
        /// </summary>
        /// <param name="empty">Not used.</param>
        protected virtual void OnCancelCommand(EmptyCommandArgument empty)
        {
            this.CloseView(MessageBoxResult.Cancel);
        }

        #endregion Commands

        #region Protected Interaction

        /// <summary>
        /// Shows the view in the dialog region and waits until it is closed.
        /// </summary>
        /// <returns>The result the dialog was closed with.</returns>
        protected MessageBoxResult ShowView()
        {
            return this.ShowView(false);
        }

        /// <summary>
        /// Shows the view in the dialog region, or above the other dialogs in the popup dialog region, and waits
        /// until it is closed. The other dialogs of the region are deactivated meanwhile.
        /// </summary>
        /// <param name="displayPopupDialog">True to show the view in the popup dialog region.</param>
        /// <returns>The result the dialog was closed with.</returns>
        protected MessageBoxResult ShowView(bool displayPopupDialog)
        {
            if (displayPopupDialog)
            {
                this.DisableAllViewsInPopupDialogRegion();
                this.dialogRegionName = PopupDialogConstants.DialogRegionName;
            }
            else
            {
                this.DisableAllViewsInDialogRegion();
                this.dialogRegionName = DialogConstants.DialogRegionName;
            }

            IRegion region = this.RegionManager.Regions[this.dialogRegionName];
            object view = this.CreateView();
            region.Add(view);
            region.Activate(view);
            this.SetViewVisible(true);

            this.dialogResult = (int)MessageBoxResult.None;
            this.dialogFrame = new DispatcherFrame();
            Dispatcher.PushFrame(this.dialogFrame);

            return (MessageBoxResult)this.dialogResult;
        }

        /// <summary>
        /// Closes the view without a result.
        /// </summary>
        protected void CloseView()
        {
            this.CloseView(MessageBoxResult.None);
        }

        /// <summary>
        /// Closes the view: removes it from its region, enables the dialog shown before and ends the wait of
        /// <see cref="ShowView(bool)"/> with the result.
        /// </summary>
        /// <param name="result">The result of the dialog.</param>
        protected void CloseView(MessageBoxResult result)
        {
            if (this.dialogFrame == null)
            {
                return;
            }

            this.dialogResult = (int)result;
            this.RegionManager.Regions[this.dialogRegionName].Remove(this.View);
            this.SetViewVisible(false);
            if (this.dialogRegionName == PopupDialogConstants.DialogRegionName)
            {
                this.EnableLastViewInPopupDialogRegionOrEnableMainView();
            }
            else
            {
                this.EnableLastViewInDialogRegionOrEnableMainView();
            }

            this.dialogFrame.Continue = false;
            this.dialogFrame = null;
        }

        #endregion Protected Interaction
    }
}
