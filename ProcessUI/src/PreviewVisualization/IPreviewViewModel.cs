using System.ComponentModel;
using System;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.PreviewVisualization
{
    /// <summary>
    /// Preview View mode
    /// </summary>
    public enum PreviewViewMode
    {
        /// <summary>
        /// Display a / many gel images only.
        /// </summary>
        GelImageOverview,

        /// <summary>
        /// Display electropherograms as superposition.
        /// </summary>
        ElectropherogramSuperposition,
    }

    /// <summary>
    /// Initialize takes the data context and the display mode together, so the mode is fixed per
    /// initialization.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections.")]
    public interface IPreviewViewModel : IViewModel, INotifyPropertyChanged,
                                         IDisposable
    {
        void Initialize(
            IPreviewDataContext newPreviewDataContext,
            PreviewViewMode newPreviewViewMode);

        void SetDisplayName(string displayName);
    }
}
