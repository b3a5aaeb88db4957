using Welrevia.Infrastructure.Mvvm;


namespace Welrevia.Infrastructure.Commands
{
    public class WelreviaAnalysisCommands : WelreviaCommandContainerBase, IWelreviaAnalysisCommands
    {
        #region Properties (Public) .......................................................................................

        public WelreviaCompositeCommand ShowExperimentExplorer { get; private set; }
        public WelreviaCompositeCommand ShowAnalysisParameters { get; private set; }
        public WelreviaCompositeCommand CloseExperiment { get; private set; }
        public WelreviaCompositeCommand ActivateExperiment { get; private set; }
        public WelreviaCompositeCommand LoadExperiment { get; private set; }
        public WelreviaCompositeCommand ImportHdaFiles { get; private set; }
        public WelreviaCompositeCommand ImportExperiment { get; private set; }
        public WelreviaCompositeCommand ExportExperiment { get; private set; }
        public WelreviaCompositeCommand SaveActiveExperiment { get; private set; }
        public WelreviaCompositeCommand CreateNewExperiment { get; private set; }
        public WelreviaCompositeCommand ToggleMarkerFilter { get; private set; }
        public WelreviaCompositeCommand ModifyVisualization { get; private set; }
        public WelreviaCompositeCommand ModifySuperposition { get; private set; }
        public WelreviaCompositeCommand CopyRunRow { get; private set; }
        public WelreviaCompositeCommand PasteRunRow { get; private set; }
        public WelreviaCompositeCommand DropRunRows { get; private set; }
        public WelreviaCompositeCommand RemoveRunRow { get; private set; }
        public WelreviaCompositeCommand DisplayRnaResultTable { get; private set; }
        public WelreviaCompositeCommand DeleteActiveExperiment { get; private set; }
        public WelreviaCompositeCommand CloseAllExperiments { get; private set; }
        public WelreviaCompositeCommand CopyToActiveExperiment { get; private set; }

        public WelreviaCompositeCommand RemoveBinaryPeakCallingFromSamplesCommand { get; private set; }

        public WelreviaCompositeCommand OverwriteAlignmentMarker { get; private set; }

        #endregion Properties (Public)
    } // class
} // namespace
