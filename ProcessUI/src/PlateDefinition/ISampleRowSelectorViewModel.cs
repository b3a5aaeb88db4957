using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Enabled and visible are independent flags, so callers set each one themselves. Setting one
    /// does not change the other through this interface.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections.")]
    public interface ISampleRowSelectorViewModel : IViewModel,
                                                   INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initialize the module's view model.
        /// </summary>
        /// <param name="theDetailEditContext">The selected run profile entry.</param>
        void Initialize(WelreviaContext<ProfileEntryDataItem> theDetailEditContext);

        /// <summary>
        /// Returns/sets if the selector is enabled.
        /// </summary>
        bool IsSampleRowSelectorViewEnabled { get; set; }


        /// <summary>
        /// Returns/sets if the selector is visible.
        /// </summary>
        bool IsSampleRowSelectorViewVisible { get; set; }
    }
}
