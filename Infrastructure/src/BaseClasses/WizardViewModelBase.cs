namespace Welrevia.Infrastructure.BaseClasses
{
    using System;
    using Unity;
    using Mvvm;
    using Welrevia.Infrastructure.Interfaces;
    using Microsoft.Practices.Composite.Regions;
    using Utility.Exceptions;

    /// <summary>
    /// A MVVM view model base specially for WizardPages and PageViewModels
    /// in a wizard like plan execution or maintenance.
    /// Provides the event for the wizard to sequence the page switching and view handling.
    /// </summary>
    public abstract class WizardViewModelBase : ViewModelBase
    {
        #region Fields

        private IRegion pageRegion;

        #endregion Fields

        #region Events

        /// <summary>
        /// Occurs before the current page changes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1713", Justification = "XY: The event actually uses past tense.")]
        public event EventHandler<WelreviaPropertyChangedEventArgs> BeforeCurrentPageChanged;

        /// <summary>
        /// Occurs after the current page changes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1713", Justification = "XY: The event actually uses past tense.")]
        public event EventHandler<WelreviaPropertyChangedEventArgs> AfterCurrentPageChanged;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected WizardViewModelBase(IUnityContainer container)
            : base(container)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the region in which new pages are placed based on their content type.
        /// </summary>
        protected IRegion PageRegion
        {
            get { return this.pageRegion; }
            set { this.pageRegion = value; }
        }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Changes the view from old page to new page.
        /// </summary>
        /// <param name="oldPage">The old page.</param>
        /// <param name="newPage">The new page.</param>
        protected void ChangeViewFromOldPageToNewPage(IWizardPageViewModel oldPage, IWizardPageViewModel newPage)
        {
            WelreviaAssertion.Assert(newPage != null);
            WelreviaAssertion.Assert(this.pageRegion != null);

            bool changeWaitCursor = (newPage.View == null);

            if (changeWaitCursor)
            {
                this.SetWaitCursor(true);
            }

            this.OnBeforeCurrentPageChanged("CurrentPage", oldPage, newPage);

            // Create new page view if it doesn't exist.
            if (newPage.View == null)
            {
                this.pageRegion.Add(newPage.CreateView());
            }

            // Deactivate the old page if it exists and is visible.
            if (oldPage != null && oldPage.View != null)
            {
                this.pageRegion.Deactivate(oldPage.View);
            }

            this.pageRegion.Activate(newPage.View); // Activate new page view ...

            // ... and update the state of the page view models.
            if (oldPage != null)
            {
                oldPage.IsActive = false;
            }

            newPage.IsActive = true;

            this.OnAfterCurrentPageChanged("CurrentPage", oldPage, newPage);

            if (changeWaitCursor)
            {
                this.SetWaitCursor(false);
            }
        }

        #endregion Protected Methods

        #region Event Raising Methods

        /// <summary>
        /// Called when [before current page changed].
        /// </summary>
        /// <param name="currentPagePropertyName">Name of the current page property.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected void OnBeforeCurrentPageChanged(string currentPagePropertyName, object oldValue, object newValue)
        {
            if (this.BeforeCurrentPageChanged != null)
            {
                BeforeCurrentPageChanged(this, new WelreviaPropertyChangedEventArgs(currentPagePropertyName, oldValue, newValue));
            }
        }

        /// <summary>
        /// Called when [after current page changed].
        /// </summary>
        /// <param name="currentPagePropertyName">Name of the current page property.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected void OnAfterCurrentPageChanged(string currentPagePropertyName, object oldValue, object newValue)
        {
            if (this.AfterCurrentPageChanged != null)
            {
                this.AfterCurrentPageChanged(this, new WelreviaPropertyChangedEventArgs(currentPagePropertyName, oldValue, newValue));
            }
        }

        #endregion Event Raising Methods
    }
}
