namespace Welrevia.ProcessUI.StepMarker
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;

    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;
    using Welrevia.Utility.Helpers;

    /// <summary>
    /// The view for UI in charge of displaying and navigation
    /// the wizard steps.
    /// </summary>
    public partial class StepMarkerView : WelreviaViewBase, IStepMarkerView
    {
        #region private Fields

        /// <summary>
        /// Indicates that the focus is set to the step marker.
        /// </summary>
        private bool isFocusSet;

        #endregion

        #region private change observers
        /// <summary>
        /// Change observer for the current page
        /// </summary>
        private ChangeObserver currentPageObserver;

        /// <summary>
        /// Change observer for the Data Model 
        /// </summary>
        private ChangeObserver wizardObserver;
        #endregion

        #region Initilaztion
        /// <summary>
        /// Defines a control view for displaying wizard step markers.
        /// </summary>
        public StepMarkerView()
        {
            base.BeforeInitialize();
            this.InitializeComponent();
            base.AfterInitialize();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(StepMarkerView_DataContextChanged);
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Gets the view model.
        /// </summary>
        private new StepMarkerViewModel ViewModel
        {
            get
            {
                return (StepMarkerViewModel)base.ViewModel;
            }
        }
        #endregion

        #region Data context Changed
        /// <summary>
        /// Handles the DataContextChanged event of the StepMarkerView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void StepMarkerView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                StepMarkerViewModel oldViewModel = e.OldValue as StepMarkerViewModel;
                if (oldViewModel != null)
                {
                    if (this.wizardObserver != null)
                    {
                        this.wizardObserver.Unsubscribe();
                        this.wizardObserver = null;
                    }
                    if (this.currentPageObserver != null)
                    {
                        this.currentPageObserver.Unsubscribe();
                        this.currentPageObserver = null;
                    }
                }
            }

            if (e.NewValue != null)
            {
                StepMarkerViewModel viewModel = e.NewValue as StepMarkerViewModel;
                if (viewModel != null)
                {
                    this.currentPageObserver = new ChangeObserver(viewModel, "Wizard.Data.CurrentPage", false);
                    this.currentPageObserver.ObservedInstanceChanged += new System.EventHandler<ObservedInstanceChangedEventArgs>(this.CurrentPageObserver_ObservedInstanceChanged);

                    this.wizardObserver = new ChangeObserver(viewModel, "Wizard.Data", false);
                    this.wizardObserver.ObservedInstanceChanged += new System.EventHandler<ObservedInstanceChangedEventArgs>(this.WizardObserver_ObservedInstanceChanged);
                }
            }
        }

        /// <summary>
        /// Handles the ObservedInstanceChanged event of the wizardObserver control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Welrevia.Utility.Helpers.ObservedInstanceChangedEventArgs"/> instance containing the event data.</param>
        private void WizardObserver_ObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.Wizard != null && this.ViewModel.Wizard.Data != null)
            {
                this.ViewModel.Wizard.Data.BeforeCurrentPageChanged -= new System.EventHandler<Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs>(Data_BeforeCurrentPageChanged);
                this.ViewModel.Wizard.Data.BeforeCurrentPageChanged += new System.EventHandler<Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs>(Data_BeforeCurrentPageChanged);

                this.ViewModel.Wizard.Data.AfterCurrentPageChanged -= new System.EventHandler<Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs>(Data_AfterCurrentPageChanged);
                this.ViewModel.Wizard.Data.AfterCurrentPageChanged += new System.EventHandler<Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs>(Data_AfterCurrentPageChanged);
            }
        }

        /// <summary>
        /// Handles the BeforeCurrentPageChanged event of the Data control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Data_BeforeCurrentPageChanged(object sender, Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs e)
        {
            DependencyObject depObject = FocusManager.GetFocusScope(this.StepMarker);
            if (FocusManager.GetFocusedElement(depObject) == Keyboard.FocusedElement)
            {
                this.isFocusSet = true;
            }
            else
            {
                this.isFocusSet = false;
            }
        }

        /// <summary>
        /// Handles the ObservedInstanceChanged event of the currentPageObserver control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Welrevia.Utility.Helpers.ObservedInstanceChangedEventArgs"/> instance containing the event data.</param>
        private void CurrentPageObserver_ObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
        {
            if (this.ViewModel != null && this.ViewModel.Wizard != null && this.ViewModel.Wizard.Data != null)
            {
                // Get Current View page
                ContentPresenter currentPage = this.StepMarker.ItemContainerGenerator.ContainerFromItem(this.ViewModel.Wizard.Data.CurrentPage) as ContentPresenter;

                // iterate through nested child to find Button with StepButtonTemplate
                if (currentPage != null)
                {
                    Button stepButton = FocusUtilities.FindVisualChild<Button>(currentPage);

                    if (stepButton != null)
                    {
                        // set focus to found step button
                        DependencyObject focusScope = FocusManager.GetFocusScope(stepButton);
                        FocusManager.SetFocusedElement(focusScope, stepButton);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the AfterCurrentPageChanged event of the Data control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Data_AfterCurrentPageChanged(object sender, Welrevia.Infrastructure.Mvvm.WelreviaPropertyChangedEventArgs e)
        {
            if (this.isFocusSet)
            {
                IInputElement inputElement = FocusManager.GetFocusedElement(this.StepMarker);
                if (inputElement != null)
                    Keyboard.Focus(inputElement);
            }
            this.isFocusSet = false;
        }
        #endregion

        #region Key Board Event Listener
        /// <summary>
        /// Handles the PreviewKeyUp event of the Grid control.
        /// This funnction is required to control wizard back and forward
        /// using the arrow keys.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void Grid_PreviewKeyUp(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Down)
            {
                e.Handled = true;
                (this.DataContext as StepMarkerViewModel).Wizard.Data.NextPageCommand.Execute(null);
                return;
            }
            if (e.Key == Key.Up)
            {
                e.Handled = true;
                (this.DataContext as StepMarkerViewModel).Wizard.Data.PreviousPageCommand.Execute(null);
                return;
            }
        }
        #endregion
    }
}
