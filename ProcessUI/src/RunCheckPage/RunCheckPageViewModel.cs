namespace Welrevia.ProcessUI.RunCheckPage
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events.HardwareStatusController;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
    using Welrevia.ProcessUI.ProcessProfileWizard;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// The run check page of the process profile wizard: the errors and warnings of the order on the instrument as
    /// it is, checked again when the instrument, its id or the cartridge changes, and the user's confirmation that the
    /// sample rows, the size marker and the alignment marker are in place.
    /// </summary>
    public class RunCheckPageViewModel : ViewModelBase, IRunCheckPageViewModel
    {
        #region Fields

        private readonly WelreviaObservableList<OrderValidationItem> validationItems = new WelreviaObservableList<OrderValidationItem>();

        private WelreviaContext<Order> orderContext;

        private WelreviaContext<IWizardPagesInfo> pagesInfoContext;

        private bool isActive;

        private bool isSampleRowConditionChecked;

        private bool isSizeMarkerConditionChecked;

        private bool isAlignmentMarkerConditionChecked;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RunCheckPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        public RunCheckPageViewModel(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the errors and warnings of the order.
        /// </summary>
        public WelreviaObservableList<OrderValidationItem> ValidationItems
        {
            get { return this.validationItems; }
        }

        /// <summary>
        /// Gets a value indicating whether the user has confirmed all conditions, or may skip their confirmation.
        /// </summary>
        public bool AreAllChecksDone
        {
            get
            {
                return (this.isSampleRowConditionChecked && this.isSizeMarkerConditionChecked && this.isAlignmentMarkerConditionChecked)
                    || this.ResolveService<ISessionController>().CanSkipConfirmationOfRunChecks();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user has confirmed the sample rows.
        /// </summary>
        public bool IsSampleRowConditionChecked
        {
            get { return this.isSampleRowConditionChecked; }
            set { this.SetCondition(ref this.isSampleRowConditionChecked, value, "IsSampleRowConditionChecked"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user has confirmed the size marker.
        /// </summary>
        public bool IsSizeMarkerConditionChecked
        {
            get { return this.isSizeMarkerConditionChecked; }
            set { this.SetCondition(ref this.isSizeMarkerConditionChecked, value, "IsSizeMarkerConditionChecked"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user has confirmed the alignment marker.
        /// </summary>
        public bool IsAlignmentMarkerConditionChecked
        {
            get { return this.isAlignmentMarkerConditionChecked; }
            set { this.SetCondition(ref this.isAlignmentMarkerConditionChecked, value, "IsAlignmentMarkerConditionChecked"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the page is the current page; when it becomes current, the
        /// order is checked.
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
                    if (value)
                    {
                        this.CheckOrder();
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the page can be entered: the order has a process profile.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.orderContext != null && this.orderContext.Data != null && this.orderContext.Data.ProcessProfile != null; }
        }

        /// <summary>
        /// Gets a value indicating whether the page is shown: always.
        /// </summary>
        public bool IsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the order can start: the other pages are valid, the check found no
        /// error and the conditions are confirmed.
        /// </summary>
        public bool IsPageValid
        {
            get
            {
                return this.IsEnabled && this.pagesInfoContext.Data.ArePagesValid
                    && !this.validationItems.Any(item => !item.IsWarning) && this.AreAllChecksDone;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the page with the order and the other pages.
        /// </summary>
        /// <param name="context">The order.</param>
        /// <param name="pagesInfoContext">The other pages.</param>
        public void Initialize(WelreviaContext<Order> context, WelreviaContext<IWizardPagesInfo> pagesInfoContext)
        {
            this.orderContext = context;
            this.pagesInfoContext = pagesInfoContext;
            this.orderContext.PropertyChanged += this.OnOrderContextChanged;

            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<InstrumentStatusChangedEvent>().Subscribe(this.OnInstrumentStatusChanged);
            eventAggregator.GetEvent<CartridgeStateChangedEvent>().Subscribe(this.OnCartridgeStateChanged);
            eventAggregator.GetEvent<WriteInstrumentIdRunEndEvent>().Subscribe(this.OnInstrumentIdWritten);
        }

        /// <summary>
        /// Gets the view type.
        /// </summary>
        /// <returns>The view type.</returns>
        protected override Type GetViewType()
        {
            return typeof(IRunCheckPageView);
        }

        /// <summary>
        /// Stops following the instrument.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();
            IEventAggregator eventAggregator = this.ResolveEventAggregator();
            eventAggregator.GetEvent<InstrumentStatusChangedEvent>().Unsubscribe(this.OnInstrumentStatusChanged);
            eventAggregator.GetEvent<CartridgeStateChangedEvent>().Unsubscribe(this.OnCartridgeStateChanged);
            eventAggregator.GetEvent<WriteInstrumentIdRunEndEvent>().Unsubscribe(this.OnInstrumentIdWritten);
        }

        private void CheckOrder()
        {
            this.validationItems.Clear();
            if (this.IsEnabled)
            {
                OrderValidationList list = new OrderValidationList();
                try
                {
                    this.Resolve<IProcessController>().CheckOrder(this.orderContext.Data, list);
                }
                catch (WelreviaException ex)
                {
                    this.GetLogger().Log(LogCategory.Exception, ex);
                }

                this.validationItems.AddRange(list);
            }

            this.OnPropertyChanged("IsPageValid");
        }

        private void SetCondition(ref bool condition, bool value, string propertyName)
        {
            if (condition != value)
            {
                condition = value;
                this.OnPropertyChanged(propertyName);
                this.OnPropertyChanged("AreAllChecksDone");
                this.OnPropertyChanged("IsPageValid");
            }
        }

        private void OnOrderContextChanged(object sender, PropertyChangedEventArgs e)
        {
            this.IsSampleRowConditionChecked = false;
            this.IsSizeMarkerConditionChecked = false;
            this.IsAlignmentMarkerConditionChecked = false;
            this.validationItems.Clear();
            this.OnPropertyChanged("IsPageValid");
        }

        private void OnInstrumentStatusChanged(InstrumentStatusChangedEventArgument argument)
        {
            if (this.isActive)
            {
                this.CheckOrder();
            }
        }

        private void OnCartridgeStateChanged(CartridgeStateChangedEventArgument argument)
        {
            if (this.isActive)
            {
                this.CheckOrder();
            }
        }

        private void OnInstrumentIdWritten(EmptyEventArgument argument)
        {
            if (this.isActive)
            {
                this.CheckOrder();
            }
        }

        #endregion
    }
}
