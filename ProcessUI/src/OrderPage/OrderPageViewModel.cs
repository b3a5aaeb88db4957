namespace Welrevia.ProcessUI.OrderPage
{
    using System;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ProcessUI.OrderDefinition;

    /// <summary>
    /// The order page of the process profile wizard: it shows the order definition.
    /// </summary>
    public class OrderPageViewModel : ViewModelBase, IOrderPageViewModel
    {
        #region Fields

        private IOrderViewModel orderViewModel;

        private bool isActive;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        public OrderPageViewModel(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the order definition.
        /// </summary>
        public IOrderViewModel OrderViewModel
        {
            get { return this.orderViewModel; }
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
        /// Gets a value indicating whether the page can be entered: always.
        /// </summary>
        public bool IsEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the page is shown: always.
        /// </summary>
        public bool IsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the order definition is complete.
        /// </summary>
        public bool IsPageValid
        {
            get { return this.orderViewModel != null && this.orderViewModel.IsPageValid; }
        }

        /// <summary>
        /// Gets the last generated plate id.
        /// </summary>
        public string LastGeneratedPlateId
        {
            get { return this.orderViewModel.LastGeneratedPlateId; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the order definition with the order.
        /// </summary>
        /// <param name="context">The order.</param>
        public void Initialize(WelreviaContext<Order> context)
        {
            this.orderViewModel = this.ResolveViewModel<IOrderViewModel>();
            this.orderViewModel.IsPageValidUpdated += this.OnIsPageValidUpdated;
            this.orderViewModel.Initialize(context);
        }

        /// <summary>
        /// Gets the view type.
        /// </summary>
        /// <returns>The view type.</returns>
        protected override Type GetViewType()
        {
            return typeof(IOrderPageView);
        }

        private void OnIsPageValidUpdated(object sender, EventArgs e)
        {
            this.OnPropertyChanged("IsPageValid");
        }

        #endregion
    }
}
