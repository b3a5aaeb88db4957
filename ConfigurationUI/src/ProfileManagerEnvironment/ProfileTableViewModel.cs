namespace Welrevia.ConfigurationUI.ProfileManagerEnvironment
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Unity;
    using Welrevia.ConfigurationUI.Resources;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// View-model of the profile table: lists the profile types and the stored profiles of the selected types (all of
    /// them, without the new-profile entry of the editors' lists), through the profile services.
    /// </summary>
    public class ProfileTableViewModel : ViewModelBase, IProfileTableViewModel
    {
        private readonly Dictionary<string, Func<List<ProfileLoadInformation>>> profileLists;

        private List<ProfileManager> profileTypes = new List<ProfileManager>();

        private List<ProfileLoadInformation> profiles = new List<ProfileLoadInformation>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileTableViewModel" /> class using the specified view and dependency injection container.
        /// </summary>
        /// <param name="view">The view associated with this view model.</param>
        /// <param name="container">The dependency injection container responsible for creating services and view models on an as-needed basis.</param>
        public ProfileTableViewModel(IProfileTableView view, IUnityContainer container)
            : base(container)
        {
            this.profileLists = new Dictionary<string, Func<List<ProfileLoadInformation>>>
            {
                { Labels.ProfileManager_AnalysisProfile, () => this.ResolveService<IAnalysisProfileService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_BinaryPeakProfile, () => this.ResolveService<IBinaryPeakDefinitionTableService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_MethodEditorProfile, () => this.ResolveService<IMethodService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_ProcessProfile, () => this.ResolveService<IProcessProfileService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_ReferenceMarkertable, () => this.ResolveService<IReferenceMarkerTableService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_ReportExportProfile, () => this.ResolveService<IReportExportProfileService>().GetAllNamesNotFiltered() },
                { Labels.ProfileManager_SizeMarkertable, () => this.ResolveService<ISizeMarkerService>().GetAllNamesNotFiltered() },
            };

            view.ViewModel = this;
            this.View = view;
        }

        /// <summary>
        /// Gets the profile types.
        /// </summary>
        public List<ProfileManager> ProfileTypes
        {
            get { return this.profileTypes; }
        }

        /// <summary>
        /// Gets the profiles of the selected profile types.
        /// </summary>
        public List<ProfileLoadInformation> Profiles
        {
            get { return this.profiles; }
        }

        /// <summary>
        /// Initializes the table with the profile types and no profiles.
        /// </summary>
        public void Initialize()
        {
            this.FillProfileTypeDataGrid();
            this.GetSelectedItemsFromDataGrid(new List<ProfileManager>());
        }

        /// <summary>
        /// Lists the profiles of the profile types selected in the type table.
        /// </summary>
        /// <param name="selectedItems">The selected <see cref="ProfileManager"/> entries.</param>
        public void GetSelectedItemsFromDataGrid(IList selectedItems)
        {
            List<ProfileLoadInformation> selectedProfiles = new List<ProfileLoadInformation>();
            foreach (ProfileManager profileType in selectedItems)
            {
                selectedProfiles.AddRange(this.profileLists[profileType.ProfileType]());
            }

            this.profiles = selectedProfiles;
            this.OnPropertyChanged("Profiles");
        }

        /// <summary>
        /// Fills the type table with one entry for each kind of profile.
        /// </summary>
        public void FillProfileTypeDataGrid()
        {
            this.profileTypes = new List<ProfileManager>();
            foreach (string profileType in this.profileLists.Keys)
            {
                this.profileTypes.Add(new ProfileManager(profileType));
            }

            this.OnPropertyChanged("ProfileTypes");
        }
    }
}
