/*
 * Hosts the process profile wizard and links it to a ProcessProfileWizardViewModel in its
 * DataContext. Forward and back routed commands go to the view model's next-page and previous-page
 * commands. On each DataContext change, the page-change handlers and the CurrentPage observer are
 * removed from the old view model, and new ones are attached to the new view model.
 */
using System.Windows;
using System.Windows.Input;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Utility;
using Welrevia.Utility.Helpers;

namespace Welrevia.ProcessUI.ProcessProfileWizard
{
    public partial class ProcessProfileWizardView : WelreviaViewBase, IProcessProfileWizardView
    {
        private ChangeObserver currentPageObserver;

        public ProcessProfileWizardView()
        {
            this.BeforeInitialize();

            this.InitializeComponent();
            this.AfterInitialize();

            // Subscribed after initialization, so only DataContext changes from this point on are
            // handled.
            this.DataContextChanged += this.ProcessProfileWizardView_DataContextChanged;
        }

        /// <summary>
        /// Requires the DataContext to be a ProcessProfileWizardViewModel, because otherwise the
        /// as-cast yields null and the call throws. Marking the event handled stops it from routing
        /// further.
        /// </summary>
        private void BrowseForwardExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            (this.DataContext as ProcessProfileWizardViewModel).NextPageCommand.Execute(null);
            e.Handled = true;
        }

        private void BrowseForwardCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always enabled, whatever state the view model is in.
            e.CanExecute = true;
        }

        /// <summary>
        /// Has the same DataContext requirement as going forward.
        /// </summary>
        private void BrowseBackExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            (this.DataContext as ProcessProfileWizardViewModel).PreviousPageCommand.Execute(null);
            e.Handled = true;
        }

        private void BrowseBackCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ProcessProfileWizardView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                ProcessProfileWizardViewModel teardownModel = e.OldValue as ProcessProfileWizardViewModel;
                if (teardownModel != null)
                {
                    teardownModel.AfterCurrentPageChanged -= this.Data_AfterCurrentPageChanged;
                    teardownModel.BeforeCurrentPageChanged -= this.Data_BeforeCurrentPageChanged;
                    if (this.currentPageObserver != null)
                    {
                        // Unsubscribe is called before the reference is dropped, so the old
                        // observer stops reporting on the old view model.
                        this.currentPageObserver.Unsubscribe();
                        this.currentPageObserver = null;
                    }
                }
            }

            if (e.NewValue != null)
            {
                ProcessProfileWizardViewModel viewModel = e.NewValue as ProcessProfileWizardViewModel;
                if (viewModel != null)
                {
                    viewModel.AfterCurrentPageChanged += this.Data_AfterCurrentPageChanged;
                    viewModel.BeforeCurrentPageChanged += this.Data_BeforeCurrentPageChanged;
                    // The observer is created for the new view model's CurrentPage property and
                    // kept, so it can be unsubscribed on the next DataContext change.
                    this.currentPageObserver = new ChangeObserver(viewModel, "CurrentPage", false);
                    this.currentPageObserver.ObservedInstanceChanged += this.CurrentPageObserver_ObservedInstanceChanged;
                }
            }
        }

        private void Data_BeforeCurrentPageChanged(object sender, WelreviaPropertyChangedEventArgs e)
        {
        }

        private void CurrentPageObserver_ObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
        {
        }

        private void Data_AfterCurrentPageChanged(object sender, WelreviaPropertyChangedEventArgs e)
        {
        }
    }
}
