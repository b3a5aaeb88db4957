namespace Welrevia.ProcessUI.ProcessProfileWizard
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.Infrastructure.Interfaces.Sample;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ProcessUI.OrderPage;
    using Welrevia.ProcessUI.Resources;
    using Welrevia.ProcessUI.RunCheckPage;
    using Welrevia.ProcessUI.RunParametersPage;
    using Welrevia.ProcessUI.SampleInformation;
    using Welrevia.ProcessUI.SetInstrumentIdDialog;
    using Welrevia.ProcessUI.StepMarker;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The view model of the process profile wizard: the pages of the run set-up (order, run parameters, sample
    /// information, run check) over one order, the step bar that moves between them and the start of the order.
    /// </summary>
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public class ProcessProfileWizardViewModel : WizardViewModelBase, IWizardViewModel, IWizardPagesInfo
    {
        #region Fields

        /// <summary>
        /// The name of the region that shows the current page.
        /// </summary>
        public const string PageRegionName = "ProcessProfileWizardPageRegion";

        private readonly ProcessWizardCache cache;

        private readonly WelreviaObservableList<IProcessWizardPageViewModel> pages = new WelreviaObservableList<IProcessWizardPageViewModel>();

        private IOrderPageViewModel orderPage;

        private IRunCheckPageViewModel runCheckPage;

        private IStepMarkerViewModel stepMarker;

        private IWizardPageViewModel currentPage;

        private Order observedOrder;

        private bool isWizardEnabled;

        private bool isNotInEditMode = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessProfileWizardViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The Unity container.</param>
        public ProcessProfileWizardViewModel(IProcessProfileWizardView view, IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(ProcessProfileWizardViewModel));

            this.cache = new ProcessWizardCache(this);
            this.NextPageCommand = new WelreviaCommand(this, this.OnNextPageCommand, this.OnNextPageCommandCanExecute);
            this.PreviousPageCommand = new WelreviaCommand(this, this.OnPreviousPageCommand, this.OnPreviousPageCommandCanExecute);
            this.ChangeToPageCommand = new WelreviaParameterCommand<IProcessWizardPageViewModel>(this, this.OnChangeToPageCommand, this.OnChangeToPageCommandCanExecute);
            this.ChangeInstrumentIdCommand = new WelreviaCommand(this, this.OnChangeInstrumentIdCommand);

            view.ViewModel = this;
            this.View = view;
            this.DisplayName = "Process Profile Wizard";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the process profile service.
        /// </summary>
        public IProcessProfileService ProcessProfileService
        {
            get { return this.ResolveService<IProcessProfileService>(); }
        }

        /// <summary>
        /// Gets the sample service.
        /// </summary>
        public ISampleService SampleService
        {
            get { return this.ResolveService<ISampleService>(); }
        }

        /// <summary>
        /// Gets the data of the wizard: the order and the parts of its process profile.
        /// </summary>
        public ProcessWizardCache Cache
        {
            get { return this.cache; }
        }

        /// <summary>
        /// Gets the step bar.
        /// </summary>
        public IStepMarkerViewModel StepMarker
        {
            get { return this.stepMarker; }
        }

        /// <summary>
        /// Gets the pages of the wizard.
        /// </summary>
        public WelreviaObservableList<IProcessWizardPageViewModel> Pages
        {
            get { return this.pages; }
        }

        /// <summary>
        /// Gets the current page.
        /// </summary>
        public IWizardPageViewModel CurrentPage
        {
            get { return this.currentPage; }
        }

        /// <summary>
        /// Gets the index of the current page.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return this.pages.IndexOf(this.currentPage as IProcessWizardPageViewModel); }
        }

        /// <summary>
        /// Gets a value indicating whether no detail edit is open, so that the pages may be changed.
        /// </summary>
        public bool IsNotInEditMode
        {
            get
            {
                return this.isNotInEditMode;
            }

            private set
            {
                if (this.isNotInEditMode != value)
                {
                    this.isNotInEditMode = value;
                    this.OnPropertyChanged("IsNotInEditMode");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the wizard is enabled (a process profile is chosen).
        /// </summary>
        public bool IsWizardEnabled
        {
            get
            {
                return this.isWizardEnabled;
            }

            set
            {
                if (this.isWizardEnabled != value)
                {
                    this.isWizardEnabled = value;
                    this.OnPropertyChanged("IsWizardEnabled");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether all pages before the run check are valid.
        /// </summary>
        public bool ArePagesValid
        {
            get { return this.pages.Where(page => page != this.runCheckPage).All(page => page.IsPageValid); }
        }

        /// <summary>
        /// Gets the command that changes to a page.
        /// </summary>
        public WelreviaParameterCommand<IProcessWizardPageViewModel> ChangeToPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that changes to the next page.
        /// </summary>
        public WelreviaCommand NextPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that changes to the previous page.
        /// </summary>
        public WelreviaCommand PreviousPageCommand { get; private set; }

        /// <summary>
        /// Gets the command that sets the instrument id.
        /// </summary>
        public WelreviaCommand ChangeInstrumentIdCommand { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the pages over a new order and shows the first page.
        /// </summary>
        public void Initialize()
        {
            this.cache.Initialize();

            this.orderPage = this.ResolveViewModel<IOrderPageViewModel>();
            IRunParametersPageViewModel runParametersPage = this.ResolveViewModel<IRunParametersPageViewModel>();
            ISampleInformationViewModel sampleInformationPage = this.ResolveViewModel<ISampleInformationViewModel>();
            this.runCheckPage = this.ResolveViewModel<IRunCheckPageViewModel>();
            this.pages.AddRange(new IProcessWizardPageViewModel[] { this.orderPage, runParametersPage, sampleInformationPage, this.runCheckPage });

            this.orderPage.Initialize(this.cache.CurrentOrder);
            runParametersPage.Initialize(this.cache.SelectedRunProfile, this.cache.SelectedCartridgeType);
            sampleInformationPage.Initialize(this.cache.CurrentOrder);
            this.runCheckPage.Initialize(this.cache.CurrentOrder, new WelreviaContext<IWizardPagesInfo>(this));

            foreach (IProcessWizardPageViewModel page in this.pages)
            {
                page.PropertyChanged += this.OnPagePropertyChanged;
            }

            this.cache.IsPageValidChangedEvent += this.OnIsPageValidChanged;
            this.cache.CurrentOrder.PropertyChanged += this.OnCurrentOrderChanged;
            this.cache.InitializeOrder(false);

            this.stepMarker = this.ResolveViewModel<IStepMarkerViewModel>();
            this.stepMarker.Initialize(new WelreviaContext<IWizardViewModel>(this));

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<DetailEditEnterEvent>().Subscribe(this.OnDetailEditEnter);
            eventAggregator.GetEvent<DetailEditLeaveEvent>().Subscribe(this.OnDetailEditLeave);
            eventAggregator.GetEvent<ProcessFinishedEvent>().Subscribe(this.OnProcessEnded);
            eventAggregator.GetEvent<ProcessAbortedEvent>().Subscribe(this.OnProcessEnded);
            eventAggregator.GetEvent<ProcessErrorEvent>().Subscribe(this.OnProcessEnded);

            this.PageRegion = this.ResolveRegionManager().Regions[PageRegionName];
            this.ChangePage(this.orderPage);
        }

        /// <summary>
        /// Tells the pages that their enabled state and their validity may have changed.
        /// </summary>
        public void UpdatePageEnabledState()
        {
            foreach (IProcessWizardPageViewModel page in this.pages)
            {
                page.OnPropertyChanged("IsEnabled");
                page.OnPropertyChanged("IsPageValid");
            }

            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Checks the order again and starts it with its warnings, unless it has errors, and logs the user's
        /// confirmations. When the process has ended, the wizard begins a new order with the same process profile.
        /// </summary>
        public void ExecuteOrder()
        {
            Order order = this.cache.CurrentOrder.Data;
            OrderValidationList validationItems = new OrderValidationList();
            if (order != null)
            {
                this.Resolve<IProcessController>().CheckOrder(order, validationItems);
            }

            if (order == null || !this.ArePagesValid || validationItems.Any(item => !item.IsWarning))
            {
                this.ShowErrors(validationItems.Where(item => !item.IsWarning).Select(item => item.Message), Messages.ProcessProfileWizard_OrderInvalidError_Header);
                return;
            }

            this.LogConfirmation(this.runCheckPage.IsSampleRowConditionChecked, LogMessages.ProcessProfileWizard_IVD_SampleRowCheckConfirmation, LogMessages.ProcessProfileWizard_IVD_SkippedSampleRowCheckConfirmation);
            this.LogConfirmation(this.runCheckPage.IsSizeMarkerConditionChecked, LogMessages.ProcessProfileWizard_IVD_SizeMarkerCheckConfirmation, LogMessages.ProcessProfileWizard_IVD_SkippedSizeMarkerCheckConfirmation);
            this.LogConfirmation(this.runCheckPage.IsAlignmentMarkerConditionChecked, LogMessages.ProcessProfileWizard_IVD_AlignmentMarkerCheckConfirmation, LogMessages.ProcessProfileWizard_IVD_SkippedAlignmentMarkerCheckConfirmation);

            try
            {
                this.Resolve<IProcessController>().ExecuteOrder(order, validationItems, !this.runCheckPage.AreAllChecksDone);
            }
            catch (WelreviaException ex)
            {
                this.GetLogger().Log(LogCategory.Exception, ex);
                this.ShowErrors(new[] { ex.Message }, Messages.ProcessProfileWizard_OrderExecutionFailed);
            }
        }

        /// <summary>
        /// Sets the instrument id on the instrument.
        /// </summary>
        /// <param name="instrumentId">The new instrument id.</param>
        /// <returns>True if the instrument took the id.</returns>
        public bool ChangeInstrumentId(string instrumentId)
        {
            IWelreviaLoggerFacade logger = this.GetLogger();
            logger.Log(LogLevel.Information, LogCategory.Ivd, LogMessages.ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogStartServiceCall, instrumentId);
            try
            {
                this.ResolveService<IHardwareStatusController>().SetInstrumentId(instrumentId);
            }
            catch (WelreviaException ex)
            {
                logger.Log(LogLevel.Error, LogCategory.Ivd, LogMessages.ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogFailedServiceCall, instrumentId);
                logger.Log(LogCategory.Exception, ex);
                this.ShowError(ex.Message);
                return false;
            }

            logger.Log(LogLevel.Information, LogCategory.Ivd, LogMessages.ProcessProfileWizardViewModel_IVD_ChangeInstrumentId_LogSuccessfulServiceCall, instrumentId);
            return true;
        }

        /// <summary>
        /// Gets the view type.
        /// </summary>
        /// <returns>The view type.</returns>
        protected override Type GetViewType()
        {
            return typeof(IProcessProfileWizardView);
        }

        /// <summary>
        /// Raises the can-execute changes of the commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.NextPageCommand.RaiseCanExecuteChanged();
            this.PreviousPageCommand.RaiseCanExecuteChanged();
            this.ChangeToPageCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Releases the data of the wizard.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
            this.cache.DisposeManagedResources();
            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<DetailEditEnterEvent>().Unsubscribe(this.OnDetailEditEnter);
            eventAggregator.GetEvent<DetailEditLeaveEvent>().Unsubscribe(this.OnDetailEditLeave);
            eventAggregator.GetEvent<ProcessFinishedEvent>().Unsubscribe(this.OnProcessEnded);
            eventAggregator.GetEvent<ProcessAbortedEvent>().Unsubscribe(this.OnProcessEnded);
            eventAggregator.GetEvent<ProcessErrorEvent>().Unsubscribe(this.OnProcessEnded);
        }

        private void ChangePage(IWizardPageViewModel newPage)
        {
            IWizardPageViewModel oldPage = this.currentPage;
            if (oldPage == newPage)
            {
                return;
            }

            this.currentPage = newPage;
            this.ChangeViewFromOldPageToNewPage(oldPage, newPage);
            this.OnPropertyChanged("CurrentPage");
            this.OnPropertyChanged("CurrentPageIndex");
            this.ReevaluateCommandsCanExecute();
        }

        private bool ArePagesBeforeValid(int index)
        {
            return this.pages.Take(index).All(page => page.IsPageValid);
        }

        private void LogConfirmation(bool isChecked, string confirmedMessage, string skippedMessage)
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.Ivd, isChecked ? confirmedMessage : skippedMessage);
        }

        private void ShowErrors(System.Collections.Generic.IEnumerable<string> messages, string title)
        {
            this.Resolve<IErrorDialog>().ShowDialog(messages, title);
        }

        private void ShowError(string message)
        {
            this.Resolve<IErrorDialog>().ShowDialog(message);
        }

        #endregion

        #region Command and event handlers

        private bool OnNextPageCommandCanExecute(EmptyCommandArgument empty)
        {
            int index = this.CurrentPageIndex;
            return this.isNotInEditMode && index >= 0 && index + 1 < this.pages.Count
                && this.currentPage.IsPageValid && this.pages[index + 1].IsEnabled;
        }

        private void OnNextPageCommand(EmptyCommandArgument empty)
        {
            this.ChangePage(this.pages[this.CurrentPageIndex + 1]);
        }

        private bool OnPreviousPageCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.isNotInEditMode && this.CurrentPageIndex > 0;
        }

        private void OnPreviousPageCommand(EmptyCommandArgument empty)
        {
            this.ChangePage(this.pages[this.CurrentPageIndex - 1]);
        }

        private bool OnChangeToPageCommandCanExecute(IProcessWizardPageViewModel page)
        {
            return page != null && this.isNotInEditMode && page.IsEnabled && this.ArePagesBeforeValid(this.pages.IndexOf(page));
        }

        private void OnChangeToPageCommand(IProcessWizardPageViewModel page)
        {
            this.ChangePage(page);
        }

        private void OnChangeInstrumentIdCommand(EmptyCommandArgument empty)
        {
            InstrumentIdContext context = new InstrumentIdContext { InstrumentId = this.ResolveService<IHardwareStatusController>().GetInstrumentId() };
            if (this.ResolveViewModel<ISetInstrumentIdDialogViewModel>().ShowDialog(context) == MessageBoxResult.OK)
            {
                this.ChangeInstrumentId(context.InstrumentId);
            }
        }

        private void OnCurrentOrderChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.observedOrder != null)
            {
                this.observedOrder.PropertyChanged -= this.OnOrderPropertyChanged;
            }

            this.observedOrder = this.cache.CurrentOrder.Data;
            if (this.observedOrder != null)
            {
                this.observedOrder.PropertyChanged += this.OnOrderPropertyChanged;
            }
        }

        private void OnOrderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ProcessProfile")
            {
                this.cache.CurrentProcessProfile.Data = this.observedOrder.ProcessProfile;
            }

            this.UpdatePageEnabledState();
        }

        private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsPageValid")
            {
                this.OnPropertyChanged("ArePagesValid");
                this.ReevaluateCommandsCanExecute();
            }
        }

        private void OnIsPageValidChanged(object sender, EventArgs e)
        {
            this.ReevaluateCommandsCanExecute();
        }

        private void OnProcessEnded(object argument)
        {
            this.cache.InitializeOrder(true);
            this.ChangePage(this.orderPage);
        }

        private void OnDetailEditEnter(DetailEditEventArgument argument)
        {
            this.IsNotInEditMode = false;
        }

        private void OnDetailEditLeave(EmptyEventArgument argument)
        {
            this.IsNotInEditMode = true;
        }

        #endregion
    }
}
