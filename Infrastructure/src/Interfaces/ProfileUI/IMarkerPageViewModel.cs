using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ObjectModel.BaseClasses;
namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Chooses which marker sections the marker page shows. Only the three-argument Initialize
    /// takes a value; the two-argument overload takes none.
    /// </summary>
    public enum MarkerPageConfig
    {
        /// <summary>
        /// As the first member this is the zero value, so a default MarkerPageConfig equals
        /// ShowAll. Inserting members above existing ones changes their underlying values.
        /// </summary>
        ShowAll,
        ShowReferenceMarkerWithNoMarker,
        ShowSizeMarkerWithNoMarker,
        ShowReferenceMarkerOnly,
        ShowSizeMarkerOnly,
    }

    /// <summary>
    /// Interface for the MarkerPageViewModel class.
    /// </summary>
    public interface IMarkerPageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel, IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes the specified theanalysisinstructionscontext.
        /// </summary>
        /// <param name="theAnalysisInstructionsContext">The theanalysisinstructionscontext.</param>
        /// <param name="theRunProfileContext">The theRunProfilecontext.</param>
        void Initialize(WelreviaContext<AnalysisInstructions> theAnalysisInstructionsContext,
                        WelreviaContext<RunProfile> theRunProfileContext);

        /// <summary>
        /// Initializes the specified theanalysisinstructionscontext.
        /// </summary>
        /// <param name="theAnalysisInstructionsContext">The theanalysisinstructionscontext.</param>
        /// <param name="theRunProfileContext">The theRunProfilecontext.</param>
        /// <param name="pageConfig">The page config.</param>
        void Initialize(WelreviaContext<AnalysisInstructions> theAnalysisInstructionsContext,
                        WelreviaContext<RunProfile> theRunProfileContext,
                        MarkerPageConfig pageConfig);

        /// <summary>
        /// Gets or sets a value indicating whether this instance is RNA selection view visible.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is RNA selection view visible; otherwise, <c>false</c>.
        /// </value>
        bool IsRnaSelectionViewVisible { get; set; }

        /// <summary>
        /// Gets the RNA selection view model.
        /// </summary>
        /// <value>The RNA selection view model.</value>
        IViewModel RnaSelectionViewModel { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is used for ref marker creation.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is used for ref marker creation; otherwise, <c>false</c>.
        /// </value>
        bool IsUsedForRefMarkerCreation { get; set; }

        /// <summary>
        /// Gets the size marker view model.
        /// </summary>
        /// <value>The size marker view model.</value>
        ISizeMarkerViewModel SizeMarkerViewModel { get; }

        /// <summary>
        /// Initializes the entity descriptor container context.
        /// </summary>
        /// <param name="entitydescriptorContainerContext">The entity descriptor container context.</param>
        void InitializeEntityDescriptorContainerContext(WelreviaContext<EntityDescriptorContainer> entitydescriptorContainerContext);
    }
}
