namespace Welrevia.ProcessUI.StatusInformation
{
    using System.Windows.Controls;

    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// The view for the status information UI
    /// </summary>
    public partial class StatusInformationView : WelreviaViewBase, IStatusInformationView
    {
        #region Init

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusInformationView"/> class.
        /// </summary>
        public StatusInformationView()
        {
            // The base hooks must surround InitializeComponent, running before and after the XAML
            // content is loaded.
            base.BeforeInitialize();
            this.InitializeComponent();
            base.AfterInitialize();
        }

        #endregion
    }
}
