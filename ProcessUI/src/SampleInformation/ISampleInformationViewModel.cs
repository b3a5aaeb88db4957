/*
 * Declares the sample information wizard page view model, which Initialize binds to the selected
 * order context and which can shorten over-long sample info text on an order.
 */
using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.OrderData;

namespace Welrevia.ProcessUI.SampleInformation
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface ISampleInformationViewModel : IWizardPageViewModel, IProcessWizardPageViewModel,
                                                   IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initialize the views with user dependent style, if required.
        /// </summary>
        /// <param name="theContext">The selected item.</param>
        void Initialize(WelreviaContext<Order> theContext);

        /// <summary>
        /// Takes the order as a parameter, so it can be called on any Order instance and not only
        /// on the one held by the initialized context.
        /// </summary>
        void CutTooLongSampleInfoText(Order order);
    }
}
