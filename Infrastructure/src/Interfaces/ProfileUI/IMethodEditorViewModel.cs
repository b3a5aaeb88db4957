using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.Utility.Collections;
namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the EditorViewModel class.
    /// </summary>
    public interface IMethodEditorViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="otherMethodsList">Other methods list.</param>
        /// <param name="contextOfCartridge">The context of cartridge.</param>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="It is intended by the architecture to use the contexts.")]
        void Initialize(WelreviaContext<Method> context, WelreviaContext<CartridgeType> contextOfCartridge, WelreviaContext<WelreviaObservableList<Method>> otherMethodsList);
        
        /// <summary>
        /// Gets the methods collection.
        /// </summary>
        void LoadMethodListAndSetProfile();
    }
}
