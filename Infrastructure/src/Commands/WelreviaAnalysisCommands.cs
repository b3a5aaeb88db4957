/*
 * Builds a fixed set of analysis and experiment commands and exposes each one through its own
 * public property. The constructor creates every command as a WelreviaCompositeCommand and adds
 * the same instance to the inherited Commands collection right away. Callers use a property to
 * reach one command, while code that walks Commands sees all of them together. Since the setters
 * are private, each property keeps its constructor-made instance unless this class assigns it
 * again, so the property and its Commands entry stay the same object.
 */
using Welrevia.Infrastructure.Mvvm;


namespace Welrevia.Infrastructure.Commands
{
    /// <summary>
    /// Derives from WelreviaCommandContainerBase for the Commands collection that the constructor
    /// fills, and names IWelreviaAnalysisCommands as its contract type.
    /// </summary>
    public class WelreviaAnalysisCommands : WelreviaCommandContainerBase, IWelreviaAnalysisCommands
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the WelreviaAnalysisCommands class.
        /// </summary>
        public WelreviaAnalysisCommands()
            : base()
        {
            // Each command follows the same two steps: create it and store it in its property,
            // then add that same instance to Commands. A new command needs both steps, or it will
            // be reachable by property but missing from Commands, or the other way round. Commands
            // gets 23 entries, added in the order written here.
            this.ShowExperimentExplorer = new WelreviaCompositeCommand();
            this.Commands.Add(this.ShowExperimentExplorer);

            this.ShowAnalysisParameters = new WelreviaCompositeCommand();
            this.Commands.Add(this.ShowAnalysisParameters);

            this.CloseExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.CloseExperiment);

            this.ActivateExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ActivateExperiment);

            this.LoadExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.LoadExperiment);

            this.ImportHdaFiles = new WelreviaCompositeCommand();
            this.Commands.Add(this.ImportHdaFiles);

            this.ImportExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ImportExperiment);

            this.ExportExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ExportExperiment);

            this.SaveActiveExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.SaveActiveExperiment);

            this.CreateNewExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.CreateNewExperiment);

            this.ToggleMarkerFilter = new WelreviaCompositeCommand();
            this.Commands.Add(this.ToggleMarkerFilter);

            this.ModifyVisualization = new WelreviaCompositeCommand();
            this.Commands.Add(this.ModifyVisualization);

            this.ModifySuperposition = new WelreviaCompositeCommand();
            this.Commands.Add(this.ModifySuperposition);

            this.CopyRunRow = new WelreviaCompositeCommand();
            this.Commands.Add(this.CopyRunRow);

            this.PasteRunRow = new WelreviaCompositeCommand();
            this.Commands.Add(this.PasteRunRow);

            this.DropRunRows = new WelreviaCompositeCommand();
            this.Commands.Add(this.DropRunRows);

            this.RemoveRunRow = new WelreviaCompositeCommand();
            this.Commands.Add(this.RemoveRunRow);

            this.DisplayRnaResultTable = new WelreviaCompositeCommand();
            this.Commands.Add(this.DisplayRnaResultTable);

            this.DeleteActiveExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.DeleteActiveExperiment);

            this.CloseAllExperiments = new WelreviaCompositeCommand();
            this.Commands.Add(this.CloseAllExperiments);

            this.CopyToActiveExperiment = new WelreviaCompositeCommand();
            this.Commands.Add(this.CopyToActiveExperiment);

            // Unlike the others, this property's name ends in Command. It is created and
            // registered the same way and is used under that name as it stands.
            this.RemoveBinaryPeakCallingFromSamplesCommand = new WelreviaCompositeCommand();
            this.Commands.Add(this.RemoveBinaryPeakCallingFromSamplesCommand);

            // Last command registered. Once the constructor finishes, all 23 properties hold an
            // instance and none is null.
            this.OverwriteAlignmentMarker = new WelreviaCompositeCommand();
            this.Commands.Add(this.OverwriteAlignmentMarker);
        }

        #endregion Constructors

        #region Properties (Public) .......................................................................................

        /// <summary>
        /// Each getter returns the instance made in the constructor, so a handler attached through
        /// a property acts on the same object that Commands holds.
        /// </summary>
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
        /// <summary>
        /// Same pattern as the properties above. The private setter limits assignment to this
        /// class.
        /// </summary>
        public WelreviaCompositeCommand CopyToActiveExperiment { get; private set; }

        /// <summary>
        /// Grouped apart from the rest but set up the same way, with one instance held both here
        /// and in Commands.
        /// </summary>
        public WelreviaCompositeCommand RemoveBinaryPeakCallingFromSamplesCommand { get; private set; }

        /// <summary>
        /// Matches the final Add in the constructor. Removing either the property or the Add would
        /// leave the two out of step.
        /// </summary>
        public WelreviaCompositeCommand OverwriteAlignmentMarker { get; private set; }

        #endregion Properties (Public)
    } // class
} // namespace
