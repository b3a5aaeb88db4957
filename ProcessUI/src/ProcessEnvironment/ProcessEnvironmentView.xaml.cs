namespace Welrevia.ProcessUI.ProcessEnvironment
{
    using System.ComponentModel;
    using System.Windows.Automation;
    using Welrevia.Infrastructure.BaseClasses;

    /// <summary>
    /// Interaction logic for ProcessEnvironmentView.xaml.
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public partial class ProcessEnvironmentView : WelreviaViewBase, IProcessEnvironmentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessEnvironmentView"/> class.
        /// </summary>
        public ProcessEnvironmentView()
        {
            LicenseManager.Validate(typeof(ProcessEnvironmentView));
            BeforeInitialize();
            InitializeComponent();
            AfterInitialize();
        }
    }
}
