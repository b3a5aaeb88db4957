/*
 * Code-behind for the error dialog view. The constructor checks the license and runs
 * InitializeComponent between the base-class methods BeforeInitialize and AfterInitialize. Once
 * the view is loaded, Escape is bound to the view model's cancel command and focus moves to the OK
 * button.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Welrevia.Infrastructure.BaseClasses;


namespace Welrevia.Infrastructure.GlobalDialogs.ErrorDialog
{
    public partial class ErrorDialogView : WelreviaViewBase, IErrorDialogView
    {
        #region Constructor

        public ErrorDialogView()
        {
            LicenseManager.Validate(typeof(ErrorDialogView));

            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }

        #endregion Constructor

        #region Private Methods

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "This handler is registered in xaml code.")]
        // ReSharper disable UnusedMember.Local
        private void ErrorDialogView_Loaded(object sender, RoutedEventArgs e)
        // ReSharper restore UnusedMember.Local
        {
            // DataContext must already be an ErrorDialogViewModel when Loaded fires; another type
            // makes the cast throw, and null makes the CancelCommand access throw.
            InputBindings.Add(new KeyBinding(((ErrorDialogViewModel)DataContext).CancelCommand, new KeyGesture(Key.Escape)));
            OKButton.Focus();
        }

        #endregion Private Methods
    } // class
} // namespace
