using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.ConfigurationUI;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.BaseClasses;
using Unity;
using Microsoft.Practices.Composite.Regions;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.SharedResources;
using System.ComponentModel;
using Welrevia.ConfigurationUI.UserManagerEnvironment;
using Welrevia.ConfigurationUI.ConfigurationSettings;
using Welrevia.ConfigurationUI.ProfileManagerEnvironment;
using Welrevia.Utility;

namespace Welrevia.ConfigurationUI.ConfigurationEnvironment
{
	/// <summary>
	/// Configuration environment view model
	/// </summary>
	[LicenseProvider(typeof(iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]    
    public class ConfigurationEnvironmentViewModel : ViewModelBase, IEnvironmentViewModel, IConfigurationEnvironmentViewModel
	{
		#region Constructor
		/// <summary>
		/// Initialize an instance of the configuration environment view model
		/// </summary>
		/// <param name="view">The configuration View</param>
		/// <param name="container">The unity container</param>
		public ConfigurationEnvironmentViewModel(IConfigurationEnvironmentView view, IUnityContainer container)
            : base(container)
        {
            //Validate the license
            LicenseManager.Validate(typeof(ConfigurationEnvironmentViewModel));

            //Add the control
            view.ViewModel = this;
            View = view;

            DisplayName = StringResources.ConfigurationEnvTabHeader;
		}		
		#endregion

		#region IEnvironmentViewModel members
		/// <summary>
		/// Indicates if the view is the active view.
		/// </summary>
		public bool IsActive
		{
			get { return fIsActive; }
			set
			{
				if (value != fIsActive)
				{
					fIsActive = value;
					OnPropertyChanged("IsActive");
				}
			}
		}
		#endregion

		#region IConfigurationEnvironmentViewModel members
		/// <summary>
		/// The User manager view model 
		/// </summary>		
        public IUserManagerViewModel UserManagerViewModel
		{
			get
			{
                if (fUserManagerViewModel == null)
                    fUserManagerViewModel = ResolveViewModel<IUserManagerViewModel>();

                return fUserManagerViewModel;
			}
		}

        /// <summary>
        /// The Config settings manager view model 
        /// </summary>
        public IConfigurationSettingsEditorViewModel ConfigurationSettingsEditorViewModel
		{
			get
			{
                if (fConfigEditorViewModel == null)
                    fConfigEditorViewModel = ResolveViewModel<IConfigurationSettingsEditorViewModel>();

                return fConfigEditorViewModel;
			}
		}

        /// <summary>
        /// The Profile manager view model 
        /// </summary>
        public IProfileManagerViewModel ProfileManagerViewModel
        {
            get
            {
                if (fProfileManagerViewModel == null)
                    fProfileManagerViewModel = ResolveViewModel<IProfileManagerViewModel>();

                return fProfileManagerViewModel;
            }
        }

		/// <summary>
		/// Check if you can enter setting manager
		/// </summary>
		public bool CanUserEnterSettingsManager
		{
			get
			{
                if (AreConfigurationEnvTabsEnabled
                    || ActiveConfigurationTabIndex == 0)
					return true;
				return false;
			}
		}

        /// <summary>
        /// Check if you can enter profile manager
        /// </summary>
        public bool CanUserEnterProfileManager
        {
            get
            {
                if (fSessionController != null && fSessionController.HasBinaryPermission(PermissionObject.ProfileManagerAssessEnvironment))
                {
                    if (AreConfigurationEnvTabsEnabled
                    || ActiveConfigurationTabIndex == 1)
                        return true;
                }

                return false;
            }
        }
        
		/// <summary>
		/// Check if you can enter user manager
		/// </summary>
		public bool CanUserEnterUserManager
		{
			get
			{
                if (fSessionController != null &&
                    fSessionController.HasCrudePermission(PermissionObject.UserManagerConfigurationEnvironment, GrantType.Create | GrantType.Read))
                {
                    if (AreConfigurationEnvTabsEnabled
                    || ActiveConfigurationTabIndex == 2)
                        return true;
                }

				return false;
			}
		}

        /// <summary>
        /// Gets a value indicating whether are configuration Env tabs enabled.
        /// </summary>
        public bool AreConfigurationEnvTabsEnabled
		{
            get { return fAreConfigurationEnvTabsEnabled; }
            private set
			{
                if (fAreConfigurationEnvTabsEnabled == value)
					return;

                fAreConfigurationEnvTabsEnabled = value;
                OnPropertyChanged("AreConfigurationEnvTabsEnabled");
				OnPropertyChanged("CanUserEnterSettingsManager");
                OnPropertyChanged("CanUserEnterProfileManager");
				OnPropertyChanged("CanUserEnterUserManager");
			}
		}

		/// <summary>
		/// active tab index
		/// </summary>
		public int ActiveConfigurationTabIndex
		{
            get { return fActiveConfigurationTabIndex; }
			set
			{
                if (fActiveConfigurationTabIndex == value)
					return;
                fActiveConfigurationTabIndex = value;
				OnPropertyChanged("ActiveConfigurationTabIndex");
				OnPropertyChanged("CanUserEnterSettingsManager");
                OnPropertyChanged("CanUserEnterProfileManager");
				OnPropertyChanged("CanUserEnterUserManager");
			}
		}

		/// <summary>
		/// Initialize the view model.
		/// </summary>
		public void Initialize()
		{
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				// Register the BlankTabs to the corresponding regions.
                IRegionManager regionManager = ResolveRegionManager();

                fSessionController = ResolveService<ISessionController>();
                
                regionManager.RegisterViewWithRegion(RegionsRegistry.UserManagerEnvRegion, () => UserManagerViewModel.View);
                regionManager.RegisterViewWithRegion(RegionsRegistry.ConfigurationSettingsEnvRegion, () => ConfigurationSettingsEditorViewModel.View);
                regionManager.RegisterViewWithRegion(RegionsRegistry.ProfileManagerEnvRegion, () => ProfileManagerViewModel.View);


                UserManagerViewModel.Initialize();
				ConfigurationSettingsEditorViewModel.Initialize();
                ProfileManagerViewModel.Initialize();

                AreConfigurationEnvTabsEnabled = true;

				ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Subscribe(OnDetailEditStartedEvent);
                ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Subscribe(OnDetailEditFinishedEvent);
            }
            
        }

        /// <summary>
        /// Property change events for dependent states on session started
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();

            OnPropertyChanged("CanUserEnterSettingsManager");
            OnPropertyChanged("CanUserEnterProfileManager");
            OnPropertyChanged("CanUserEnterUserManager");

            SetActiveConfigurationTab();
        }

        /// <summary>
        /// Property change events for dependent states on session logover
        /// </summary>
        protected override void OnLogover()
        {
            base.OnLogover();
            
            OnPropertyChanged("CanUserEnterSettingsManager");
            OnPropertyChanged("CanUserEnterProfileManager");
            OnPropertyChanged("CanUserEnterUserManager");

            SetActiveConfigurationTab();
        }

        /// <summary>
        /// Fallback plan if the active tab index is now disabled with session change
        /// </summary>
        private void SetActiveConfigurationTab()
        {
            //Successive log in to the web and desktop client throws exception.
            if ((ActiveConfigurationTabIndex == 1 && !CanUserEnterProfileManager)
                || (ActiveConfigurationTabIndex == 2 && !CanUserEnterUserManager))
                ActiveConfigurationTabIndex = 0;
        }

        /// <summary>
		/// This event subscription is used to disable onto other configuartion windows during edit.
		/// </summary>
		/// <param name="args">Event arguments</param>
		private void OnDetailEditStartedEvent(DetailEditEventArgument args)
		{
            AreConfigurationEnvTabsEnabled = false;
		}

		/// <summary>
		/// This event subscription is used to enable onto other configuartion windows after edit.
		/// </summary>
		/// <param name="args">Event arguments</param>
		private void OnDetailEditFinishedEvent(EmptyEventArgument args)
		{
            AreConfigurationEnvTabsEnabled = true;
		}
		#endregion

        #region Members

        private bool fIsActive;
        private IUserManagerViewModel fUserManagerViewModel;
        private IConfigurationSettingsEditorViewModel fConfigEditorViewModel;
        private IProfileManagerViewModel fProfileManagerViewModel;
        private ISessionController fSessionController;
        private bool fAreConfigurationEnvTabsEnabled;
        private int fActiveConfigurationTabIndex;
 
        #endregion 
	}
}
