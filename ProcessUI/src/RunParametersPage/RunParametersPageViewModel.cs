namespace Welrevia.ProcessUI.RunParametersPage
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.ProcessUI.PlateDefinition;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The run parameters page of the process profile wizard: the plate definition of the run profile, which
    /// method runs on which rows.
    /// </summary>
    public class RunParametersPageViewModel : ViewModelBase, IRunParametersPageViewModel
    {
        #region Fields

        private WelreviaContext<RunProfile> runProfileContext;

        private WelreviaContext<CartridgeType> cartridgeTypeContext;

        private RunProfile observedRunProfile;

        private IPlateDefinitionViewModel plateDefinition;

        private bool isActive;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RunParametersPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        public RunParametersPageViewModel(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the plate definition, once the page has been shown.
        /// </summary>
        public IPlateDefinitionViewModel PlateDefinition
        {
            get { return this.plateDefinition; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the page is the current page.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }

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
        /// Gets a value indicating whether the page can be entered: the process profile has a run profile.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.runProfileContext != null && this.runProfileContext.Data != null; }
        }

        /// <summary>
        /// Gets a value indicating whether the page is shown: always.
        /// </summary>
        public bool IsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the run profile has entries and all of them are valid.
        /// </summary>
        public bool IsPageValid
        {
            get
            {
                RunProfile runProfile = this.IsEnabled ? this.runProfileContext.Data : null;
                return runProfile != null && runProfile.RunProfileEntryList.Count > 0 && runProfile.IsValid()
                    && (this.plateDefinition == null || this.plateDefinition.IsPageValid);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the page with the run profile and the cartridge type of the process profile.
        /// </summary>
        /// <param name="context">The run profile.</param>
        /// <param name="cartridgeContext">The cartridge type.</param>
        public void Initialize(WelreviaContext<RunProfile> context, WelreviaContext<CartridgeType> cartridgeContext)
        {
            this.runProfileContext = context;
            this.cartridgeTypeContext = cartridgeContext;
            this.runProfileContext.PropertyChanged += this.OnRunProfileContextChanged;
            this.OnRunProfileContextChanged(null, null);
        }

        /// <summary>
        /// Gets the view type.
        /// </summary>
        /// <returns>The view type.</returns>
        protected override Type GetViewType()
        {
            return typeof(IRunParametersPageView);
        }

        /// <summary>
        /// Creates the plate definition and its view.
        /// </summary>
        protected override void CreateChildViews()
        {
            this.plateDefinition = this.ResolveViewModel<IPlateDefinitionViewModel>();
            this.plateDefinition.IsPageValidUpdated += this.OnIsPageValidUpdated;
            this.plateDefinition.Initialize(
                this.runProfileContext,
                this.cartridgeTypeContext,
                new WelreviaContext<WelreviaObservableList<Method>>(new WelreviaObservableList<Method>()),
                new WelreviaContext<Method>());
            this.plateDefinition.CreateView();
        }

        /// <summary>
        /// Releases the run profile.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
            if (this.runProfileContext != null)
            {
                this.runProfileContext.PropertyChanged -= this.OnRunProfileContextChanged;
            }

            this.ObserveRunProfile(null);
        }

        private void ObserveRunProfile(RunProfile runProfile)
        {
            if (this.observedRunProfile != null)
            {
                this.observedRunProfile.RunProfileEntryList.CollectionChanged -= this.OnRunProfileEntriesChanged;
            }

            this.observedRunProfile = runProfile;
            if (this.observedRunProfile != null)
            {
                this.observedRunProfile.RunProfileEntryList.CollectionChanged += this.OnRunProfileEntriesChanged;
            }
        }

        private void OnRunProfileContextChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ObserveRunProfile(this.runProfileContext.Data);
            this.OnPropertyChanged("IsEnabled");
            this.OnPropertyChanged("IsPageValid");
        }

        private void OnRunProfileEntriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnPropertyChanged("IsPageValid");
        }

        private void OnIsPageValidUpdated(object sender, EventArgs e)
        {
            this.OnPropertyChanged("IsPageValid");
        }

        #endregion
    }
}
