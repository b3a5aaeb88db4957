namespace Welrevia.Infrastructure.GlobalDialogs.AboutDialog
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Input;

    using Welrevia.Infrastructure.BaseClasses;

    public partial class AboutDialogView : WelreviaViewBase, IAboutDialogView
    {
        public AboutDialogView()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(AboutDialogView));
            // InitializeComponent must stay between these two calls, because btn_cancel and the
            // other named XAML elements exist only after it runs.
            this.BeforeInitialize();
            this.InitializeComponent();
            this.AfterInitialize();
        }


        /// <summary>
        /// Handles the Loaded event of the AboutDialog control.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "This handler is registered in xaml code.")]
        private void AboutDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Bind the escape key to the cancel command.
            AboutDialogViewModel avm = (AboutDialogViewModel)DataContext;
            // DataContext must be an AboutDialogViewModel by the time Loaded fires. Otherwise the
            // cast throws, and a null context fails when CancelCommand is read.
            this.InputBindings.Add(new KeyBinding(avm.CancelCommand, new KeyGesture(Key.Escape)));

            // Set focus to cancel button.
            btn_cancel.Focus();
        }
    }
}
