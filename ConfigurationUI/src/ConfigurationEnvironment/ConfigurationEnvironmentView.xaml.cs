using System.Diagnostics.CodeAnalysis;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ConfigurationUI.ConfigurationEnvironment
{
    /// <summary>
    /// Configuration environment view.
    /// </summary>
    public partial class ConfigurationEnvironmentView : WelreviaViewBase, IConfigurationEnvironmentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationEnvironmentView" /> class.
        /// </summary>
        public ConfigurationEnvironmentView()
        {
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();
        }
    }
}
