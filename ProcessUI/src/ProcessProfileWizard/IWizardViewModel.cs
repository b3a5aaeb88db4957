using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.ProcessProfileWizard
{
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IWizardViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Returns if all pages are valid.
        /// </summary>
        bool ArePagesValid { get; }

        /// <summary>
        /// Raised before the current page was changed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1713:EventsShouldNotHaveBeforeOrAfterPrefix",
            Justification = "This is intended by our architecture.")]
        event EventHandler<WelreviaPropertyChangedEventArgs>
            BeforeCurrentPageChanged;

        /// <summary>
        /// Raised after the current page was changed.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1713:EventsShouldNotHaveBeforeOrAfterPrefix",
            Justification = "This is intended by our architecture.")]
        event EventHandler<WelreviaPropertyChangedEventArgs>
            AfterCurrentPageChanged;

        void Initialize();

        /// <summary>
        /// Starts the order that the pages define.
        /// </summary>
        void ExecuteOrder();

        /// <summary>
        /// Returns the current page's ViewModel.
        /// </summary>
        Welrevia.Infrastructure.Interfaces.
            IWizardPageViewModel CurrentPage { get; }

        /// <summary>
        /// Returns the index of the current page.
        /// </summary>
        int CurrentPageIndex { get; }

        /// <summary>
        /// Determines if the next/previous buttons are to be enabled...
        /// </summary>
        bool IsNotInEditMode { get; }

        /// <summary>
        /// Determines if this wizard is enabled or not.
        /// </summary>
        bool IsWizardEnabled { get; }

        /// <summary>
        /// List of all pages...
        /// </summary>
        WelreviaObservableList<Welrevia.Infrastructure.Interfaces.
            IProcessWizardPageViewModel> Pages { get; }

        /// <summary>
        /// Changes the active page...
        /// </summary>
        WelreviaParameterCommand<Welrevia.Infrastructure.Interfaces.
            IProcessWizardPageViewModel> ChangeToPageCommand { get; }

        /// <summary>
        /// Changes the active page to the next page.
        /// </summary>
        WelreviaCommand NextPageCommand { get; }

        /// <summary>
        /// Changes the active page to the previous page.
        /// </summary>
        WelreviaCommand PreviousPageCommand { get; }
    }
}
