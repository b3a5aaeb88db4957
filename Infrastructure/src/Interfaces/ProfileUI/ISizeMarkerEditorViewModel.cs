using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the SizeMarkerEditorViewModel class.
    /// </summary>
    public interface ISizeMarkerEditorViewModel : IViewModel, IEditorViewModel,IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes the specified sizemarkerEditorContext.
        /// </summary>
        /// <param name="sizemarkerEditorContext">The sizemarkerEditorContext.</param>
        /// <param name="isprocessenvironment">if set to <c>true</c> [is process environment].</param>
        void Initialize(WelreviaContext<MarkerTableEntry> sizemarkerEditorContext, bool isprocessenvironment);

        /// <summary>
        /// Gets or sets the size marker editor context.
        /// </summary>
        /// <value>The size marker editor context.</value>
        WelreviaContext<MarkerTableEntry> SizeMarkerEditorContext { get; set; }

        /// <summary>
        /// Gets the marker table entry.
        /// </summary>
        /// <value>The marker table entry.</value>
        MarkerTableEntry MarkerTableEntry { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is size marker table entry added.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is size marker table entry added; otherwise, <c>false</c>.
        /// </value>
        bool IsMarkerTableEntryAdded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is size marker editor view enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is size marker editor view enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsSizeMarkerEditorViewEnabled { get; set; }

        /// <summary>
        /// Gets or sets the size unit.
        /// </summary>
        /// <value>The size unit.</value>
        String SizeUnit { get; set; }
    }
}
