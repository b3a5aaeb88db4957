namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// The commands of the analysis.
    /// </summary>
    public interface IWelreviaAnalysisCommands : IWelreviaCommandContainer
    {
        /// <summary>
        /// Gets the ShowExperimentExplorer command.
        /// </summary>
        WelreviaCompositeCommand ShowExperimentExplorer { get; }

        /// <summary>
        /// Gets the ShowAnalysisParameters command.
        /// </summary>
        WelreviaCompositeCommand ShowAnalysisParameters { get; }

        /// <summary>
        /// Gets the CloseExperiment command.
        /// </summary>
        WelreviaCompositeCommand CloseExperiment { get; }

        /// <summary>
        /// Gets the ActivateExperiment command.
        /// </summary>
        WelreviaCompositeCommand ActivateExperiment { get; }

        /// <summary>
        /// Gets the LoadExperiment command.
        /// </summary>
        WelreviaCompositeCommand LoadExperiment { get; }

        /// <summary>
        /// Gets the ImportHdaFiles command.
        /// </summary>
        WelreviaCompositeCommand ImportHdaFiles { get; }

        /// <summary>
        /// Gets the ImportExperiment command.
        /// </summary>
        WelreviaCompositeCommand ImportExperiment { get; }

        /// <summary>
        /// Gets the ExportExperiment command.
        /// </summary>
        WelreviaCompositeCommand ExportExperiment { get; }

        /// <summary>
        /// Gets the SaveActiveExperiment command.
        /// </summary>
        WelreviaCompositeCommand SaveActiveExperiment { get; }

        /// <summary>
        /// Gets the CreateNewExperiment command.
        /// </summary>
        WelreviaCompositeCommand CreateNewExperiment { get; }

        /// <summary>
        /// Gets the ToggleMarkerFilter command.
        /// </summary>
        WelreviaCompositeCommand ToggleMarkerFilter { get; }

        /// <summary>
        /// Gets the ModifyVisualization command.
        /// </summary>
        WelreviaCompositeCommand ModifyVisualization { get; }

        /// <summary>
        /// Gets the ModifySuperposition command.
        /// </summary>
        WelreviaCompositeCommand ModifySuperposition { get; }

        /// <summary>
        /// Gets the CopyRunRow command.
        /// </summary>
        WelreviaCompositeCommand CopyRunRow { get; }

        /// <summary>
        /// Gets the PasteRunRow command.
        /// </summary>
        WelreviaCompositeCommand PasteRunRow { get; }

        /// <summary>
        /// Gets the DropRunRows command.
        /// </summary>
        WelreviaCompositeCommand DropRunRows { get; }

        /// <summary>
        /// Gets the RemoveRunRow command.
        /// </summary>
        WelreviaCompositeCommand RemoveRunRow { get; }

        /// <summary>
        /// Gets the DisplayRnaResultTable command.
        /// </summary>
        WelreviaCompositeCommand DisplayRnaResultTable { get; }

        /// <summary>
        /// Gets the DeleteActiveExperiment command.
        /// </summary>
        WelreviaCompositeCommand DeleteActiveExperiment { get; }

        /// <summary>
        /// Gets the CloseAllExperiments command.
        /// </summary>
        WelreviaCompositeCommand CloseAllExperiments { get; }

        /// <summary>
        /// Gets the CopyToActiveExperiment command.
        /// </summary>
        WelreviaCompositeCommand CopyToActiveExperiment { get; }

        /// <summary>
        /// Gets the RemoveBinaryPeakCallingFromSamplesCommand command.
        /// </summary>
        WelreviaCompositeCommand RemoveBinaryPeakCallingFromSamplesCommand { get; }

        /// <summary>
        /// Gets the OverwriteAlignmentMarker command.
        /// </summary>
        WelreviaCompositeCommand OverwriteAlignmentMarker { get; }
    }
}
