using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Utils;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the SizeMarkerViewModel class.
    /// </summary>
    public interface ISizeMarkerViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified sizemarkerTableContext.
        /// </summary>
        /// <param name="sizemarkerTableContext">The sizemarkerTableContext.</param>
        /// <param name="alignmentmarkerTableContext">The alignmentmarker table context.</param>
        /// <param name="combinedcontext">The combinedcontext.</param>
        /// <param name="statemachine">The statemachine.</param>
        /// <param name="isprocessenvironment">if set to <c>true</c> [isprocessenvironment].</param>
        void Initialize(WelreviaContext<SizeMarker> sizemarkerTableContext, WelreviaContext<AlignmentMarker> alignmentmarkerTableContext, WelreviaContext<SizeMarker> combinedcontext, StateMachine statemachine,bool isprocessenvironment);

        /// <summary>
        /// Gets the size marker editor view model.
        /// </summary>
        /// <value>The size marker editor view model.</value>
        ISizeMarkerEditorViewModel SizeMarkerEditorViewModel { get; }
    }
}
