namespace Welrevia.InstrumentUI.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage;
    using Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage;
    using Welrevia.InstrumentUI.Maintenance.LongPurgePage;
    using Welrevia.InstrumentUI.Maintenance.MotorTeaching;
    using Welrevia.InstrumentUI.Maintenance.PurgePage;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.InstrumentUI.TroubleshootingFolder;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The view model of the maintenance tab: hosts the maintenance pages (purge, long purge, empty nitrogen bottle,
    /// motor teaching, change instrument ID). While a page runs its workflow, the user stays on it.
    /// </summary>
    public class MaintenanceViewModel : ViewModelBase, IMaintenanceViewModel
    {
        #region fields

        private WelreviaObservableList<IWorkflowPageViewModel> pages;
        private int currentPageIndex = -1;
        private bool isActive;
        private bool isEnabled = true;
        private bool isNotInEditMode = true;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public MaintenanceViewModel(IMaintenanceView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.InstrumentEnvironmentTab_Maintenance;
            this.ChangeToPageCommand = new WelreviaParameterCommand<IWorkflowPageViewModel>(this, this.ChangeToPage, this.OnChangeToPageCommandCanExecute);
            this.NextPageCommand = new WelreviaCommand(this, empty => this.ChangeToPage(this.FindPage(1)), empty => this.FindPage(1) != null);
            this.PreviousPageCommand = new WelreviaCommand(this, empty => this.ChangeToPage(this.FindPage(-1)), empty => this.FindPage(-1) != null);
            this.TroubleshootingFolderCommand = new WelreviaCommand(this, this.OnTroubleshootingFolderCommand, this.OnTroubleshootingFolderCommandCanExecute);

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<DetailEditEnterEvent>().Subscribe(this.OnDetailEditEnter);
            eventAggregator.GetEvent<DetailEditLeaveEvent>().Subscribe(this.OnDetailEditLeave);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the maintenance pages.
        /// </summary>
        public WelreviaObservableList<IWorkflowPageViewModel> Pages
        {
            get { return this.pages; }
        }

        /// <summary>
        /// Gets the step markers of the pages.
        /// </summary>
        public IMaintenanceStepMarkerViewModel StepMarker { get; private set; }

        /// <summary>
        /// Gets the index of the page shown.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return this.currentPageIndex; }
        }

        /// <summary>
        /// Gets the page shown.
        /// </summary>
        public IWorkflowPageViewModel CurrentPage
        {
            get { return this.currentPageIndex < 0 ? null : this.pages[this.currentPageIndex]; }
        }

        /// <summary>
        /// Gets a value indicating whether no page runs its workflow.
        /// </summary>
        public bool IsNotInEditMode
        {
            get { return this.isNotInEditMode; }

            private set
            {
                if (this.isNotInEditMode != value)
                {
                    this.isNotInEditMode = value;
                    this.OnPropertyChanged("IsNotInEditMode");
                    this.OnPropertyChanged("IsWizardEnabled");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user may change the pages.
        /// </summary>
        public bool IsWizardEnabled
        {
            get { return this.IsNotInEditMode; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab is the one shown.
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
        /// Gets or sets a value indicating whether the tab accepts input.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }

            set
            {
                if (this.isEnabled != value)
                {
                    this.isEnabled = value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user may use any of the maintenance pages.
        /// </summary>
        public bool HasPermission
        {
            get { return this.pages != null && this.pages.Any(page => page.HasPermission); }
        }

        /// <summary>
        /// Gets the name of the region the view of the tab is shown in.
        /// </summary>
        public string ViewRegionName
        {
            get { return Constants.InstrumentTabRegionName; }
        }

        /// <summary>
        /// Gets the command that shows a page.
        /// </summary>
        public WelreviaParameterCommand<IWorkflowPageViewModel> ChangeToPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that shows the next page the user may use.
        /// </summary>
        public WelreviaCommand NextPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that shows the previous page the user may use.
        /// </summary>
        public WelreviaCommand PreviousPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that copies test results and logs to the troubleshooting folder.
        /// </summary>
        public WelreviaCommand TroubleshootingFolderCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>
        /// Creates the pages, the step markers and their views and shows the first page the user may use.
        /// </summary>
        public void Initialize()
        {
            this.pages = new WelreviaObservableList<IWorkflowPageViewModel>(new List<IWorkflowPageViewModel>
            {
                this.Resolve<IPurgePageViewModel>(),
                this.Resolve<ILongPurgePageViewModel>(),
                this.Resolve<IEmptyN2BottlePageViewModel>(),
                this.Resolve<IMotorTeachingPageViewModel>(),
                this.Resolve<IChangeInstrumentIdPageViewModel>(),
            });

            foreach (IWorkflowPageViewModel page in this.pages)
            {
                page.Initialize();
            }

            this.StepMarker = this.Resolve<IMaintenanceStepMarkerViewModel>();
            this.StepMarker.Initialize(new WelreviaContext<IMaintenanceViewModel>(this));
            this.CreateChildViews();

            this.OnPropertyChanged("Pages");
            this.OnPropertyChanged("StepMarker");
            this.ChangeToPage(this.pages.FirstOrDefault(page => page.HasPermission) ?? this.pages[0]);
        }

        /// <summary>
        /// Creates the views of the step markers and of the pages (the view of the tab is given to the constructor, so
        /// <see cref="Initialize"/> creates them).
        /// </summary>
        protected override void CreateChildViews()
        {
            this.StepMarker.CreateView();
            foreach (IWorkflowPageViewModel page in this.pages)
            {
                page.CreateView();
            }
        }

        /// <summary>
        /// Returns the type of the view of this tab.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(MaintenanceView);
        }

        /// <summary>
        /// Reevaluates the commands of the tab.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.ChangeToPageCommand.RaiseCanExecuteChanged();
            this.NextPageCommand.RaiseCanExecuteChanged();
            this.PreviousPageCommand.RaiseCanExecuteChanged();
            this.TroubleshootingFolderCommand.RaiseCanExecuteChanged();
        }

        private void ChangeToPage(IWorkflowPageViewModel page)
        {
            IWorkflowPageViewModel current = this.CurrentPage;
            if (current != null && current != page)
            {
                current.IsActive = false;
            }

            this.currentPageIndex = this.pages.IndexOf(page);
            page.IsActive = true;

            this.OnPropertyChanged("CurrentPageIndex");
            this.OnPropertyChanged("CurrentPage");
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnChangeToPageCommandCanExecute(IWorkflowPageViewModel page)
        {
            return page != null && this.IsNotInEditMode && page.HasPermission;
        }

        /// <summary>
        /// Finds the next page (direction 1) or the previous page (direction -1) that the user may use.
        /// </summary>
        private IWorkflowPageViewModel FindPage(int direction)
        {
            if (this.pages == null || !this.IsNotInEditMode)
            {
                return null;
            }

            for (int index = this.currentPageIndex + direction; index >= 0 && index < this.pages.Count; index += direction)
            {
                if (this.pages[index].HasPermission)
                {
                    return this.pages[index];
                }
            }

            return null;
        }

        private void OnDetailEditEnter(DetailEditEventArgument args)
        {
            this.IsNotInEditMode = false;
        }

        private void OnDetailEditLeave(EmptyEventArgument empty)
        {
            this.IsNotInEditMode = true;
        }

        private void OnTroubleshootingFolderCommand(EmptyCommandArgument empty)
        {
            this.Resolve<ITroubleshootingFolderViewModel>().ShowDialog();
        }

        private bool OnTroubleshootingFolderCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.IsNotInEditMode && this.Resolve<ITestService>().CanCopyToTroubleshootFolder();
        }

        #endregion
    }
}
