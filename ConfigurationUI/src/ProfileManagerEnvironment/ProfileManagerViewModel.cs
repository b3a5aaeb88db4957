namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    using System.Windows.Threading;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.ObjectModel.Models.ProfileData;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// View-model used for managing the lifecycle of profiles for the Configuration UI  
    /// </summary>
    public class ProfileManagerViewModel : ViewModelBase, IProfileManagerViewModel
    {
        private IProfileTableViewModel profileTableViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileManagerViewModel" /> class using the specified view model and dependency injection container.
        /// </summary>
        /// <param name="view">The view associated with this view model.</param>
        /// <param name="container">The dependency injection container responsible for creating services and view models on an as-needed basis.</param>
        public ProfileManagerViewModel(IProfileManagerView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        /// <summary>
        /// The view model for the profile table view.
        /// </summary>
        public IProfileTableViewModel ProfileTableViewModel
        {
            get
            {
                if (this.profileTableViewModel == null)
                {
                    this.profileTableViewModel = this.ResolveViewModel<IProfileTableViewModel>();
                }

                return this.profileTableViewModel;
            }
        }

        /// <summary>
        /// Disposes the view-model and releases any managed resources.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
        }

        /// <summary>
        /// Initializes the view model by initializing its profile table.
        /// </summary>
        public void Initialize()
        {
            this.ProfileTableViewModel.Initialize();
        }
    }
}
