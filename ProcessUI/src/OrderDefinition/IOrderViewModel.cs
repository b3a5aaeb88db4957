using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.OrderData;
using System;

namespace Welrevia.ProcessUI.OrderDefinition
{
    /// <summary>
    /// Subscribes to hardware events and raises IsPageValidUpdated so a parent can follow
    /// IsPageValid. LastGeneratedPlateId is read-only here, so only the implementation produces it.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Design",
        "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IOrderViewModel : System.ComponentModel.INotifyPropertyChanged,
                                       IViewModel, IHardwareEventSubscriber, IDisposable
    {
        /// <summary>
        /// Initialize module's view model.
        /// </summary>
        /// <param name="theContext">Holds the passed order item.</param>
        void Initialize(WelreviaContext<Order> theContext);

        /// <summary>
        /// Specifies if the current page's user input is valid.
        /// </summary>
        bool IsPageValid { get; set; }

        /// <summary>
        /// Returns the last generated plate Id.
        /// </summary>
        string LastGeneratedPlateId { get; }

        /// <summary>
        /// IsPageValidUpdated
        /// </summary>
        event EventHandler IsPageValidUpdated;
    }
}
