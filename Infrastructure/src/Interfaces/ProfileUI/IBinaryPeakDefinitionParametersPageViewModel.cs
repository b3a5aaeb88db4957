using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the BinaryPeakDefinitionParametersPageViewModel class.
    /// </summary>
    public interface IBinaryPeakDefinitionParametersPageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel, IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Method for initialization
        /// </summary>
        /// <param name="context">the binary peak definition table context</param>
        void Initialize(WelreviaContext<BinaryPeakDefinitionTable> context);

        /// <summary>
        /// Initialize takes no process-environment flag, so the flag is set through this property
        /// instead.
        /// </summary>
        bool IsProcessEnv { get; set; }

        /// <summary>
        /// Loads the binary peak definition parameters.
        /// </summary>
        void LoadBinaryPeakDefinitionTableListAndSetProfile();

        /// <summary>
        /// Gets the BinaryPeakDefinitionTableContext.
        /// </summary>
        WelreviaContext<BinaryPeakDefinitionTable> BinaryPeakDefinitionTableContext { get; set; }

        /// <summary>
        /// Takes no arguments and works from BinaryPeakDefinitionTableContext.
        /// </summary>
        void SessionStarted();
    }
}
