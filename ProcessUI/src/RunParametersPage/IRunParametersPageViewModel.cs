/*
 * Declares the run parameters wizard page view model. It combines the wizard page, process wizard
 * page and view model contracts with disposal and change notification, and Initialize binds it to
 * the selected run profile and cartridge type contexts.
 */
using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;

namespace Welrevia.ProcessUI.RunParametersPage
{
    /// <summary>
    /// The run profile and cartridge type context types match those taken by the plate definition
    /// interfaces, so these pages can share one selection.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IRunParametersPageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel,
                                                   IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initialize module's view model.
        /// </summary>
        /// <param name="context">The selected run profile.</param>
        /// <param name="cartridgeContext">The selected cartridge type.</param>
        void Initialize(WelreviaContext<RunProfile> context,
                        WelreviaContext<CartridgeType> cartridgeContext);
    }
}
