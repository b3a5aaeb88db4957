/*
 * Declares the method table view model: a disposable view model that raises property change
 * notifications, is bound by Initialize to the selected run profile, cartridge type, method and
 * edited profile entry contexts, and reports validation problems through HasErrors.
 */
using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Initialize takes the same context types as the plate definition and run profile entry editor
    /// interfaces, so one set of context objects can be handed to each of them.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections.")]
    public interface IMethodTableViewModel : IViewModel, INotifyPropertyChanged,
                                             IDisposable
    {
        /// <summary>
        /// Initialize the module's view model.
        /// </summary>
        void Initialize(WelreviaContext<RunProfile> newSelectedRunProfileContext,
                        WelreviaContext
                            <CartridgeType> newCartridgeTypeContext,
                        WelreviaContext
                            <Method> newSelectedMethodContext,
                        WelreviaContext
                            <ProfileEntryDataItem> newDetailEditContext);

        /// <summary>
        /// Returns true if there is an error.
        /// </summary>
        bool HasErrors { get; }
    }
}
