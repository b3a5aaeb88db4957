using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ProcessUI.ProcessProfileWizard;

namespace Welrevia.ProcessUI.StepMarker
{
    /// <summary>
    /// Gets the wizard view model through a context rather than directly, the same way the page
    /// view models get their data.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IStepMarkerViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initialize the views with user dependent style, if required.
        /// </summary>
        /// <param name="wizardContext">Context to wizard view model</param>
        void Initialize(WelreviaContext<IWizardViewModel> wizardContext);
    }
}
