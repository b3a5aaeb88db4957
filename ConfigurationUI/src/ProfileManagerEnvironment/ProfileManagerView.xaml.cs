using System.Diagnostics.CodeAnalysis;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    /// <summary>
    /// Main view of the profile manager.
    /// </summary>
    public partial class ProfileManagerView : WelreviaViewBase, IProfileManagerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileManagerView" /> class.
        /// </summary>
        public ProfileManagerView()
        {
            this.InitializeComponent();
        }
    }
}
