using System.Diagnostics.CodeAnalysis;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Events;
using Welrevia.ConfigurationUI.Resources;
using Welrevia.ObjectModel;

namespace Welrevia.ConfigurationUI.UserManagerEnvironment
{
    /// <summary>
    /// Main view of the user manager.
    /// </summary>
    public partial class UserManagerView : WelreviaViewBase, IUserManagerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserManagerView" /> class.
        /// </summary>
        public UserManagerView()
        {
            BeforeInitialize();
            this.InitializeComponent();
            AfterInitialize();
        }
    }
}
