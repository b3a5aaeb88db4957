using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ProcessUI.ProcessProfileWizard;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.RunCheckPage
{
    /// <summary>
    /// A wizard page that also subscribes to hardware events. The three condition flags are
    /// writable because the doc says they are updated from the device. AreAllChecksDone is
    /// read-only. It also needs the pages info context to see the other pages.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IRunCheckPageViewModel : IViewModel,
                                              IWizardPageViewModel, IProcessWizardPageViewModel,
                                              INotifyPropertyChanged, IHardwareEventSubscriber, IDisposable
    {
        /// <summary>
        /// Initialize module's view model.
        /// </summary>
        /// <param name="context">Context to data</param>
        /// <param name="pagesInfoContext">Context to view model which accesses data to all other pages...</param>
        void Initialize(
            WelreviaContext<Order> context,
            WelreviaContext<IWizardPagesInfo> pagesInfoContext);

        /// <summary>
        /// Validation items as one contiguous list...
        /// </summary>
        WelreviaObservableList<OrderValidationItem> ValidationItems { get; }

        /// <summary>
        /// Indicates if all checks are done...
        /// </summary>
        bool AreAllChecksDone { get; }

        /// <summary>
        /// Sample row condition is checked? (Updated from device).
        /// </summary>
        bool IsSampleRowConditionChecked { get; set; }

        /// <summary>
        /// Size Marker condition is checked? (Updated from device).
        /// </summary>
        bool IsSizeMarkerConditionChecked { get; set; }

        /// <summary>
        /// Alignment Marker condition is checked? (Updated from device).
        /// </summary>
        bool IsAlignmentMarkerConditionChecked { get; set; }
    }
}
