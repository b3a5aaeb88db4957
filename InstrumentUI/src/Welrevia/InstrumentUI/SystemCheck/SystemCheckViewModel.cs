namespace Welrevia.InstrumentUI.SystemCheck
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.InstrumentUI.Common;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.DetectorTestPage;
    using Welrevia.InstrumentUI.SystemCheck.FilterCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.LeakageTestPage;
    using Welrevia.InstrumentUI.SystemCheck.MovementCheckPage;
    using Welrevia.InstrumentUI.TroubleshootingFolder;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The view model of the system check tab: hosts the complete check page and the pages of the single checks
    /// (sensor and movement check, detector test, leakage test, filter check). The complete check runs the checks
    /// in this order, each on its page, collects their results and saves them as one system test.
    /// </summary>
    public class SystemCheckViewModel : ViewModelBase, ISystemCheckViewModel
    {
        #region fields

        private WelreviaObservableList<ISystemCheckWorkflowPageViewModel> pages;
        private int currentPageIndex = -1;
        private bool isActive;
        private bool isEnabled = true;
        private bool isWizardEnabled = true;
        private SystemTest completeSystemCheckResult;
        private ITestService testService;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemCheckViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public SystemCheckViewModel(ISystemCheckView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.InstrumentEnvironmentTab_SystemCheck;
            this.ChangeToPageCommand = new WelreviaParameterCommand<ISystemCheckWorkflowPageViewModel>(this, this.ChangeToPage, this.OnChangeToPageCommandCanExecute);
            this.TroubleshootingFolderCommand = new WelreviaCommand(this, this.OnTroubleshootingFolderCommand, this.OnTroubleshootingFolderCommandCanExecute);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the pages: the complete check page first, then the checks in the order the complete check runs them.
        /// </summary>
        public WelreviaObservableList<ISystemCheckWorkflowPageViewModel> Pages
        {
            get { return this.pages; }
        }

        /// <summary>
        /// Gets the step markers of the pages.
        /// </summary>
        public ISystemCheckStepMarkerViewModel StepMarker { get; private set; }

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
        public ISystemCheckWorkflowPageViewModel CurrentPage
        {
            get { return this.currentPageIndex < 0 ? null : this.pages[this.currentPageIndex]; }
        }

        /// <summary>
        /// Gets a value indicating whether the last check of the complete check is shown.
        /// </summary>
        public bool IsOnLastPage
        {
            get { return this.pages != null && this.currentPageIndex == this.pages.Count - 1; }
        }

        /// <summary>
        /// Gets the results that the running (or the last) complete check collects.
        /// </summary>
        public SystemTest CompleteSystemCheckResult
        {
            get { return this.completeSystemCheckResult; }

            private set
            {
                this.completeSystemCheckResult = value;
                this.OnPropertyChanged("CompleteSystemCheckResult");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user may change the pages (not while the complete check runs).
        /// </summary>
        public bool IsWizardEnabled
        {
            get { return this.isWizardEnabled; }

            set
            {
                if (this.isWizardEnabled != value)
                {
                    this.isWizardEnabled = value;
                    this.OnPropertyChanged("IsWizardEnabled");
                    this.ReevaluateCommandsCanExecute();
                }
            }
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
        /// Gets a value indicating whether the user may run any of the checks.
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
        public WelreviaParameterCommand<ISystemCheckWorkflowPageViewModel> ChangeToPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that copies test results and logs to the troubleshooting folder.
        /// </summary>
        public WelreviaCommand TroubleshootingFolderCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>
        /// Creates the pages, the step markers and their views and shows the complete check page.
        /// </summary>
        public void Initialize()
        {
            this.testService = this.Resolve<ITestService>();

            this.pages = new WelreviaObservableList<ISystemCheckWorkflowPageViewModel>(new List<ISystemCheckWorkflowPageViewModel>
            {
                this.Resolve<ICompleteCheckPageViewModel>(),
                this.Resolve<IMovementCheckPageViewModel>(),
                this.Resolve<IDetectorTestPageViewModel>(),
                this.Resolve<ILeakageTestPageViewModel>(),
                this.Resolve<IFilterCheckPageViewModel>(),
            });

            foreach (ISystemCheckWorkflowPageViewModel page in this.pages)
            {
                page.Host = this;
                page.Initialize();
                page.PropertyChanged += this.OnPagePropertyChanged;
            }

            this.StepMarker = this.Resolve<ISystemCheckStepMarkerViewModel>();
            this.StepMarker.Initialize(new WelreviaContext<ISystemCheckViewModel>(this));
            this.CreateChildViews();

            this.OnPropertyChanged("Pages");
            this.OnPropertyChanged("StepMarker");
            this.ChangeToPage(this.pages[0]);
        }

        /// <summary>
        /// Starts the complete check: the results are collected anew and the first check is shown.
        /// </summary>
        public void StartCompleteCheck()
        {
            this.CompleteSystemCheckResult = new SystemTest();
            this.SetCompleteCheckRunning(true);
            this.MoveToNextWorkflow();
        }

        /// <summary>
        /// Shows the next check of the complete check, restarted; after the last one the collected results are saved
        /// and the complete check ends.
        /// </summary>
        public void MoveToNextWorkflow()
        {
            if (this.IsOnLastPage)
            {
                if (WorkflowExceptionHandlingUtils.TrySaveSystemTestResult(this.testService, this.CompleteSystemCheckResult, this))
                {
                    this.EndCompleteCheck();
                }

                return;
            }

            ISystemCheckWorkflowPageViewModel next = this.pages[this.currentPageIndex + 1];
            ((WorkflowPageViewModelBase)next).ResetInternalStates();
            this.ChangeToPage(next);
        }

        /// <summary>
        /// Stops the complete check; its results are not saved.
        /// </summary>
        public void Abort()
        {
            WorkflowPageViewModelBase current = this.CurrentPage as WorkflowPageViewModelBase;
            if (current != null && this.currentPageIndex > 0)
            {
                current.ResetInternalStates();
            }

            this.EndCompleteCheck();
        }

        /// <summary>
        /// Creates the views of the step markers and of the pages (the view of the tab is given to the constructor, so
        /// <see cref="Initialize"/> creates them).
        /// </summary>
        protected override void CreateChildViews()
        {
            this.StepMarker.CreateView();
            foreach (ISystemCheckWorkflowPageViewModel page in this.pages)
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
            return typeof(SystemCheckView);
        }

        /// <summary>
        /// Reevaluates the commands of the tab.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.ChangeToPageCommand.RaiseCanExecuteChanged();
            this.TroubleshootingFolderCommand.RaiseCanExecuteChanged();
        }

        private void EndCompleteCheck()
        {
            this.SetCompleteCheckRunning(false);
            this.ChangeToPage(this.pages[0]);
        }

        private void SetCompleteCheckRunning(bool running)
        {
            foreach (ISystemCheckWorkflowPageViewModel page in this.pages)
            {
                page.IsCompleteCheckRunning = running;
            }

            this.IsWizardEnabled = !running;
        }

        private void ChangeToPage(ISystemCheckWorkflowPageViewModel page)
        {
            ISystemCheckWorkflowPageViewModel current = this.CurrentPage;
            if (current != null && current != page)
            {
                current.IsActive = false;
            }

            this.currentPageIndex = this.pages.IndexOf(page);
            page.IsActive = true;

            this.OnPropertyChanged("CurrentPageIndex");
            this.OnPropertyChanged("CurrentPage");
            this.OnPropertyChanged("IsOnLastPage");
            this.ReevaluateCommandsCanExecute();
        }

        private bool OnChangeToPageCommandCanExecute(ISystemCheckWorkflowPageViewModel page)
        {
            ISystemCheckWorkflowPageViewModel current = this.CurrentPage;
            return page != null
                && this.IsWizardEnabled
                && page.HasPermission
                && (current == null || current.IsInInitialState || current.IsInFinalState);
        }

        private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentPathView")
            {
                this.ChangeToPageCommand.RaiseCanExecuteChanged();
            }
        }

        private void OnTroubleshootingFolderCommand(EmptyCommandArgument empty)
        {
            this.Resolve<ITroubleshootingFolderViewModel>().ShowDialog();
        }

        private bool OnTroubleshootingFolderCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.IsWizardEnabled && this.testService != null && this.testService.CanCopyToTroubleshootFolder();
        }

        #endregion
    }
}
