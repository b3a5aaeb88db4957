using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the AnalysisProfileViewModel class.
    /// </summary>
    public interface IAnalysisProfileViewModel : IViewModel, IEditorViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes the specified context
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="isProcessEnvironment">if set to <c>true</c> [is process environment].</param>
        void Initialize(WelreviaContext<AnalysisProfile> context, bool isProcessEnvironment);

        /// <summary>
        /// Updates the selected baseline filter entry.
        /// </summary>
        /// <param name="baselineFilterEntry">The baseline filter entry.</param>
        void UpdateSelectedBaselineFilterEntry(ParameterBaselineFilter baselineFilterEntry);

        /// <summary>
        /// Updates the selected positive threshold entry.
        /// </summary>
        /// <param name="positiveThresholdEntry">The positive threshold entry.</param>
        void UpdateSelectedPositiveThresholdEntry(ParameterPositiveThreshold positiveThresholdEntry);

        /// <summary>
        /// Updates the selected minimum distance entry.
        /// </summary>
        /// <param name="minimumDistanceEntry">The minimum distance entry.</param>
        void UpdateSelectedMinimumDistanceEntry(ParameterMinimumDistance minimumDistanceEntry);

        /// <summary>
        /// Updates the selected suspend integration entry.
        /// </summary>
        /// <param name="suspendIntegrationEntry">The suspend integration entry.</param>
        void UpdateSelectedSuspendIntegrationEntry(ParameterSuspensionIntegration suspendIntegrationEntry);

        /// <summary>
        /// Gets or sets the analysis profile context.
        /// </summary>
        /// <value>The analysis profile context.</value>
        WelreviaContext<AnalysisProfile> AnalysisProfileContext { get; set; }

        /// <summary>
        /// Gets the changed math parameter entry.
        /// </summary>
        /// <value>The changed math parameter entry.</value>
        ModelBase ChangedMathParameterEntry { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is math parameter combo enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is math parameter combo enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsMathParameterComboEnabled { get; set; }

        /// <summary>
        /// Loads the selected math parameter entry to update.
        /// </summary>
        /// <param name="mathParameterEntry">The math parameter entry.</param>
        void LoadSelectedMathParameterEntryToUpdate(ModelBase mathParameterEntry);

        /// <summary>
        /// Gets the analysis profile list.
        /// </summary>
        void LoadAnalysisProfileListAndSetProfile();

        /// <summary>
        /// Takes no arguments, so any state it needs must come from the context supplied through
        /// Initialize.
        /// </summary>
        void SessionStarted();
    }
    /// <summary>
    /// Read-only counterpart of IAnalysisProfileViewModel. It has no process-environment flag and
    /// no methods for updating math parameter entries.
    /// </summary>
    public interface IAnalysisProfileViewModelRO : IViewModel, IEditorViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Takes an AnalysisInstructions context, not an AnalysisProfile context as the editable
        /// Initialize does.
        /// </summary>
        void InitializeReadOnly(WelreviaContext<AnalysisInstructions> analysisInstrContext);
    }
}
