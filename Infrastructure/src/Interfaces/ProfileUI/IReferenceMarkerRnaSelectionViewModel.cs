using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ReferenceMarkerRnaSelectionViewModel class.
    /// </summary>
    public interface IReferenceMarkerRnaSelectionViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified referencemarkerTableContext.
        /// </summary>
        /// <param name="referencemarkerTableContext">The referencemarkerTableContext.</param>
        /// <param name="isprocessenvironment">if set to <c>true</c> [isprocessenvironment].</param>
        void Initialize(WelreviaContext<ReferenceMarkerTable> referencemarkerTableContext,bool isprocessenvironment);

        /// <summary>
        /// Gets or sets a value indicating whether this instance is used for ref marker creation.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is used for ref marker creation; otherwise, <c>false</c>.
        /// </value>
        bool IsUsedForRefMarkerCreation { get; set; }
    }
}
