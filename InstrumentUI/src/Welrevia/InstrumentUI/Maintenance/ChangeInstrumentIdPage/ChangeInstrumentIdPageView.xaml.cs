using System.Windows;

namespace Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage {
    /// <summary>
    /// Interaction logic for ChangeInstrumentIdPageView.xaml
    /// </summary>
    public partial class ChangeInstrumentIdPageView : IChangeInstrumentIdPageView {
        public ChangeInstrumentIdPageView() {
            InitializeComponent();
        }

        /// <summary>
        /// Focus moves only to an enabled, empty box, so a prefilled or disabled ID field leaves
        /// default focus unchanged.
        /// </summary>
        private void ChangeInstrumentIdPageView_Loaded(object sender, RoutedEventArgs e) {
            // set focus on the TextBox when view is loaded
            if (textBox.IsEnabled && string.IsNullOrEmpty(textBox.Text)) {
                textBox.Focus();
            }
        }
    }
}
