namespace Welrevia.InstrumentUI.InstrumentEnvironment
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.InstrumentUI;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.InstrumentUI.Calibration;
    using Welrevia.InstrumentUI.Licensing;
    using Welrevia.InstrumentUI.Logging;
    using Welrevia.InstrumentUI.Maintenance;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.InstrumentUI.SystemCheck;
    using Welrevia.InstrumentUI.Terminal;
    using Welrevia.Utility;

    /// <summary>
    /// The view model of the instrument environment: the tabs maintenance, system check, terminal, logging and
    /// calibration, each offered when the user has its permission; the active tab's view is shown in its region.
    /// While a page runs (from <see cref="DetailEditEnterEvent"/> to <see cref="DetailEditLeaveEvent"/>) the other
    /// tabs and the commands that change the environment are not enabled.
    /// </summary>
    [LicenseProvider(typeof(ComponentLicenseProvider))]
    public class InstrumentEnvironmentViewModel : ViewModelBase, IInstrumentEnvironmentViewModel
    {
        #region fields

        private List<IInstrumentTabViewModel> tabs = new List<IInstrumentTabViewModel>();
        private ICalibrationViewModel calibration;
        private IInstrumentTabViewModel activeTab;
        private bool isActive;
        private bool isLocked;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentEnvironmentViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public InstrumentEnvironmentViewModel(IInstrumentEnvironmentView view, IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(InstrumentEnvironmentViewModel));

            view.ViewModel = this;
            this.View = view;
            this.DisplayName = Labels.ServiceEnvironment_InstrumentEnvironmentViewModel_DisplayName;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets a value indicating whether the environment is the active one.
        /// </summary>
        public bool IsActive
        {
            get { return this.isActive; }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Gets the tabs the user has the permission for.
        /// </summary>
        public List<IInstrumentTabViewModel> Tabs
        {
            get { return this.tabs.Where(tab => tab.HasPermission).ToList(); }
        }

        /// <summary>
        /// Gets or sets the active tab.
        /// </summary>
        public IInstrumentTabViewModel ActiveTab
        {
            get { return this.activeTab; }
            set { this.ActivateTab(value); }
        }

        #endregion

        #region methods

        /// <summary>
        /// Initializes the tabs, puts their views into their regions and activates the first tab the user may use.
        /// </summary>
        public void Initialize()
        {
            IMaintenanceViewModel maintenance = this.Resolve<IMaintenanceViewModel>();
            ISystemCheckViewModel systemCheck = this.Resolve<ISystemCheckViewModel>();
            ITerminalViewModel terminal = this.Resolve<ITerminalViewModel>();
            ILoggingViewModel logging = this.Resolve<ILoggingViewModel>();
            this.calibration = this.Resolve<ICalibrationViewModel>();
            maintenance.Initialize();
            systemCheck.Initialize();
            terminal.Initialize();
            logging.Initialize();
            this.calibration.Initialize();
            this.tabs = new List<IInstrumentTabViewModel> { maintenance, systemCheck, terminal, logging, this.calibration };

            IRegionManager regionManager = this.ResolveRegionManager();
            foreach (IInstrumentTabViewModel tab in this.tabs)
            {
                regionManager.Regions[tab.ViewRegionName].Add(tab.View);
            }

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<DetailEditEnterEvent>().Subscribe(args => this.Lock(true));
            eventAggregator.GetEvent<DetailEditLeaveEvent>().Subscribe(empty => this.Lock(false));

            this.OnPropertyChanged("Tabs");
            this.ActivateTab(this.Tabs.FirstOrDefault());
        }

        /// <summary>
        /// Activates the calibration tab and starts the calibration as the tab's start command does.
        /// </summary>
        public void StartAutoCalibration()
        {
            this.ActivateTab(this.calibration);
            if (this.calibration.StartCalibrationCommand.CanExecute(null))
            {
                this.calibration.StartCalibrationCommand.Execute(null);
            }
        }

        /// <summary>
        /// Offers the tabs of the new user and leaves a tab he may not use.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            this.OnTabPermissionsChanged();
        }

        /// <summary>
        /// Offers the tabs of the new user and leaves a tab he may not use.
        /// </summary>
        protected override void OnLogover()
        {
            base.OnLogover();
            this.OnTabPermissionsChanged();
        }

        private void OnTabPermissionsChanged()
        {
            this.OnPropertyChanged("Tabs");
            if (this.activeTab != null && !this.activeTab.HasPermission)
            {
                this.ActivateTab(this.Tabs.FirstOrDefault());
            }
        }

        private void ActivateTab(IInstrumentTabViewModel tab)
        {
            if (tab == null || tab == this.activeTab || !tab.IsEnabled || !tab.HasPermission)
            {
                this.OnPropertyChanged("ActiveTab");
                return;
            }

            IRegionManager regionManager = this.ResolveRegionManager();
            if (this.activeTab != null)
            {
                this.activeTab.IsActive = false;
                regionManager.Regions[this.activeTab.ViewRegionName].Deactivate(this.activeTab.View);
            }

            this.activeTab = tab;
            tab.IsActive = true;
            regionManager.Regions[tab.ViewRegionName].Activate(tab.View);
            this.OnPropertyChanged("ActiveTab");
        }

        private void Lock(bool locked)
        {
            if (locked == this.isLocked || (locked && !this.IsActive))
            {
                return;
            }

            this.isLocked = locked;
            foreach (IInstrumentTabViewModel tab in this.tabs.Where(tab => tab != this.activeTab))
            {
                tab.IsEnabled = !locked;
            }

            IWelreviaGlobalCommands globalCommands = this.ResolveCommandContainer<IWelreviaGlobalCommands>();
            foreach (WelreviaCompositeCommand command in new[] { globalCommands.ActivateProcessEnvironment, globalCommands.ActivateInstrumentEnvironment, globalCommands.ActivateConfigurationEnvironment })
            {
                if (locked)
                {
                    globalCommands.DisableCommand(command);
                }
                else
                {
                    globalCommands.EnableCommand(command);
                }
            }
        }

        #endregion
    }
}
