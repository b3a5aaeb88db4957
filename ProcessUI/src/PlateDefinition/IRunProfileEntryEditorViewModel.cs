using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Enabled and visible are separate writable flags, so the editor can be visible yet disabled.
    /// Note that the detail edit context comes first here but last in IMethodTableViewModel, so
    /// mind the argument order when wiring them.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections.")]
    public interface IRunProfileEntryEditorViewModel : IViewModel,
                                                       INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initialize the module's view model.
        /// </summary>
        /// <param name="theDetailEditContext">The selected edit item.</param>
        /// <param name="theSelectedRunProfileContext">The selected run profile.</param>
        /// <param name="theCartridgeTypeContext">The selected cartridge type.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "It is intended by the architecture to supply contexts.")]
        void Initialize(WelreviaContext<ProfileEntryDataItem> theDetailEditContext,
                        WelreviaContext<RunProfile> theSelectedRunProfileContext,
                        WelreviaContext<CartridgeType> theCartridgeTypeContext);

        /// <summary>
        /// Returns/sets if the selector is enabled.
        /// </summary>
        bool IsRunProfileEntryEditorViewEnabled { get; set; }


        /// <summary>
        /// Returns/sets if the selector is visible.
        /// </summary>
        bool IsRunProfileEntryEditorViewVisible { get; set; }

        /// <summary>
        /// Returns true if there is an error.
        /// </summary>
        bool HasErrors { get; }
    }
}
