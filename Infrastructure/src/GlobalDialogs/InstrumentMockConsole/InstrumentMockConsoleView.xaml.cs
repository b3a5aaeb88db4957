namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using System;
    using System.Windows;
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The window of the instrument mock console: shown and closed when its view model asks.
    /// </summary>
    public partial class InstrumentMockConsoleView : Window, IInstrumentMockConsoleView
    {
        private IInstrumentMockConsoleViewModel viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMockConsoleView"/> class.
        /// </summary>
        public InstrumentMockConsoleView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        public IViewModel ViewModel
        {
            get
            {
                return this.viewModel;
            }

            set
            {
                if (this.viewModel != null)
                {
                    this.viewModel.ShowRequested -= this.OnShowRequested;
                    this.viewModel.CloseRequested -= this.OnCloseRequested;
                }

                this.viewModel = (IInstrumentMockConsoleViewModel)value;
                this.DataContext = value;
                if (this.viewModel != null)
                {
                    this.viewModel.ShowRequested += this.OnShowRequested;
                    this.viewModel.CloseRequested += this.OnCloseRequested;
                }
            }
        }

        private void OnShowRequested(object sender, EventArgs e)
        {
            this.Show();
        }

        private void OnCloseRequested(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            IInstrumentMockConsoleViewModel closedViewModel = this.viewModel;
            this.ViewModel = null;
            closedViewModel.OnWindowClosed();
        }
    }
}
