using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.OrderData;

namespace Welrevia.ProcessUI.OrderPage
{
    /// <summary>
    /// The wizard-page counterpart of IOrderViewModel, with the same Initialize context type and
    /// LastGeneratedPlateId, but with no validity property or event of its own.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IOrderPageViewModel : IViewModel, IWizardPageViewModel, IProcessWizardPageViewModel,
                                           IHardwareEventSubscriber, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initialize module's view model.
        /// </summary>
        /// <param name="context">The selected order.</param>
        void Initialize(WelreviaContext<Order> context);

        /// <summary>
        /// Returns the last generated plate Id.
        /// </summary>
        string LastGeneratedPlateId { get; }
    }
}
