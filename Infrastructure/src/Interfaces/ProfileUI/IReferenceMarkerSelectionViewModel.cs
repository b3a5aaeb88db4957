using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ObjectModel.BaseClasses;
namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ReferenceMarkerSelectionViewModel class
    /// </summary>
    public interface IReferenceMarkerSelectionViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context</param>
        /// <param name="alignmentMarkerContext">The alignment marker context</param>
        /// <param name="runprofileContext">runprofilecontext</param>
        /// <param name="isProcessEnvironment">if set to <c>true</c> [is process environment].</param>
        void Initialize(WelreviaContext<ReferenceMarkerTable> context, WelreviaContext<AlignmentMarker> alignmentMarkerContext, WelreviaContext<RunProfile> runprofileContext, bool isProcessEnvironment);

        /// <summary>
        /// Gets the reference marker table context.
        /// </summary>
        /// <value>The reference marker table context.</value>
        WelreviaContext<ReferenceMarkerTable> ReferenceMarkerTableContext { get; set; }

        /// <summary>
        /// Loads the reference marker list and sets the reference marker profile.
        /// </summary>
        void LoadReferenceMarkerListAndSetReferenceMarkerProfile();
        /// <summary>
        /// Status text for the current selection, supplied by the implementation.
        /// </summary>
        string RefMarkerStatus { get; }
        /// <summary>
        /// Tooltip text that goes with RefMarkerStatus.
        /// </summary>
        string ToolTip { get; }

        /// <summary>
        /// Get-only. ReferenceMarkerTableContext can be replaced after Initialize, so this value
        /// can change; observe it through PropertyChanged.
        /// </summary>
        bool IsReferenceMarkerSelectionStatusValid { get; }

        /// <summary>
        /// Initializes the entity descriptor container context.
        /// </summary>
        /// <param name="entitydescriptorContainerContext">The entity descriptor container context.</param>
        void InitializeEntityDescriptorContainerContext(WelreviaContext<EntityDescriptorContainer> entitydescriptorContainerContext);
    }
}
