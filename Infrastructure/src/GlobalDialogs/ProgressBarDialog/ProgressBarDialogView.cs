namespace Welrevia.Infrastructure.GlobalDialogs.ProgressBarDialog
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Input;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The interaction logic for ProgressBarDialogView.xaml
    /// </summary>
    public partial class ProgressBarDialogView : WelreviaViewBase, IProgressBarDialogView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ProgressBarDialogView class.
        /// </summary>
        public ProgressBarDialogView()
            : base()
        {
            // Builds the elements declared in XAML, including OkButton, and hooks up the Loaded
            // handler; it must run before anything touches those elements.
            this.InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Handles the Loaded event of the ProgressBarDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RT: This handler is registered in xaml code.")]
        private void ProgressBarDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext must already be a ProgressBarDialogViewModel when Loaded fires;
            // otherwise the cast or the AbortCommand access throws. Escape then runs the same
            // abort command as the dialog.
            this.InputBindings.Add(
                new KeyBinding
                (
                    ((ProgressBarDialogViewModel)this.DataContext).AbortCommand,
                    new KeyGesture(Key.Escape)
                )
            );

            // Focus to OK button
            this.OkButton.Focus();
        }
    }
}
