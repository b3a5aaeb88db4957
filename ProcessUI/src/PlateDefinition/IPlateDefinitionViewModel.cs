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
    /// The parameter docs mark every context as the reference itself, not a copy. IsPageValid is
    /// writable and paired with IsPageValidUpdated, as in IOrderViewModel. The other methods are
    /// passed as a context holding a list, which is why the CA1006 suppression is needed.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections.")]
    public interface IPlateDefinitionViewModel : IViewModel, INotifyPropertyChanged,
                                                 IDisposable
    {
        /// <summary>
        /// Initialize the module's view model.
        /// </summary>
        /// <param name="theSelectedRunProfileContext">The selected run profile (the reference).</param>
        /// <param name="theCartridgeTypeContext">The selected cartridge type (the reference).</param>
        /// <param name="theOtherMethodsListContext">The other methods of the profile (the reference).</param>
        /// <param name="theSelectedMethodContext">The selected method (the reference).</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "It is intended by the architecture to supply contexts.")]
        void Initialize(
            WelreviaContext<RunProfile> theSelectedRunProfileContext,
            WelreviaContext<CartridgeType> theCartridgeTypeContext,
            WelreviaContext<WelreviaObservableList<Method>> theOtherMethodsListContext,
            WelreviaContext<Method> theSelectedMethodContext);

        /// <summary>
        /// Specifies if the current page's user input is valid.
        /// </summary>
        bool IsPageValid { get; set; }


        /// <summary>
        /// IsPageValidUpdated
        /// </summary>
        event EventHandler IsPageValidUpdated;
    }
}
