/*
 * Code-behind for the order view: Return in a lot text box moves focus onward, and leaving the
 * plate ID box runs full plate ID validation on the view model.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.OrderDefinition
{
    public partial class OrderView : WelreviaViewBase, IView, IOrderView
    {
        public OrderView() : base()
        {
            BeforeInitialize();
            InitializeComponent();
            // Called after InitializeComponent, so the XAML-built controls already exist.
            AfterInitialize();
        }

        #region "Event Handler"
        private void Lot_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ignoring non-TextBox senders keeps the cast below from failing.
            if (!(sender is System.Windows.Controls.TextBox)) return;

            if (e.Key == Key.Return)
                ((System.Windows.Controls.TextBox)sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        /// <summary>
        /// Validation runs on every focus loss, whether or not the text changed.
        /// </summary>
        private void TxtPlateID_LostFocus(object sender, RoutedEventArgs e)
        {
            (ViewModel as OrderViewModel).PerformFullPlateIdValidation();
        }
        #endregion
    }
}
