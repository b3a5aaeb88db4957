using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Commands
{
    /// <summary>
    /// Commands that are not specifc for a viewmodel
    /// </summary>
    public class WelreviaGlobalCommands : WelreviaCommandContainerBase, IWelreviaGlobalCommands
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the WelreviaGlobalCommands class.
        /// </summary>
        public WelreviaGlobalCommands()
            : base()
        {
            this.ActivateProcessEnvironment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ActivateProcessEnvironment);

            this.ActivateAnalysisEnvironment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ActivateAnalysisEnvironment);

            this.ActivateInstrumentEnvironment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ActivateInstrumentEnvironment);

            this.ActivateConfigurationEnvironment = new WelreviaCompositeCommand();
            this.Commands.Add(this.ActivateConfigurationEnvironment);

            this.LockApplication = new WelreviaCompositeCommand();
            this.Commands.Add(this.LockApplication);

            this.LogOn = new WelreviaCompositeCommand();
            this.Commands.Add(this.LogOn);

            this.LogOff = new WelreviaCompositeCommand();
            this.Commands.Add(this.LogOff);

            this.Handover = new WelreviaCompositeCommand();
            this.Commands.Add(this.Handover);

            this.ChangePassword = new WelreviaCompositeCommand();
            this.Commands.Add(this.ChangePassword);

            this.ExitApplication = new WelreviaCompositeCommand();
            this.Commands.Add(this.ExitApplication);

            this.ShowHelp = new WelreviaCompositeCommand();
            this.Commands.Add(this.ShowHelp);

            this.AboutBox = new WelreviaCompositeCommand();
            this.Commands.Add(this.AboutBox);

            this.Undo = new WelreviaCompositeCommand();
            this.Commands.Add(this.Undo);

            this.Redo = new WelreviaCompositeCommand();
            this.Commands.Add(this.Redo);

            this.ShowInstrumentDebugConsole = new WelreviaCompositeCommand();
            this.Commands.Add(this.ShowInstrumentDebugConsole);

            this.OpenDataDirectory = new WelreviaCompositeCommand();
            this.Commands.Add(this.OpenDataDirectory);
        }

        #endregion Constructors

        /// <summary>
        /// Activate Process Environment
        /// </summary>
        public WelreviaCompositeCommand ActivateProcessEnvironment { get; private set; }

        /// <summary>
        /// Activate Analysis Environment
        /// </summary>
        public WelreviaCompositeCommand ActivateAnalysisEnvironment { get; private set; }

        /// <summary>
        /// Activate Instrument Environment
        /// </summary>
        public WelreviaCompositeCommand ActivateInstrumentEnvironment { get; private set; }

        /// <summary>
        /// Activate Configuration Environment
        /// </summary>
        public WelreviaCompositeCommand ActivateConfigurationEnvironment { get; private set; }

        /// <summary>
        /// The lock application
        /// </summary>
        public WelreviaCompositeCommand LockApplication { get; private set; }

        /// <summary>
        /// Logs on the user into the QX-System and activates his user profile
        /// </summary>
        public WelreviaCompositeCommand LogOn { get; private set; }

        /// <summary>
        /// Logs the user off
        /// </summary>
        public WelreviaCompositeCommand LogOff { get; private set; }

        /// <summary>
        /// Handover
        /// </summary>
        public WelreviaCompositeCommand Handover { get; private set; }
        
        /// <summary>
        /// Change password
        /// </summary>
        public WelreviaCompositeCommand ChangePassword { get; private set; }

        /// <summary>
        /// Exits the Welrevia-System
        /// </summary>
        public WelreviaCompositeCommand ExitApplication { get; private set; }

        /// <summary>
        /// Opens the Welrevia-Systems Help 
        /// </summary>
        public WelreviaCompositeCommand ShowHelp { get; private set; }

        /// <summary>
        /// Opens the Welrevia-Systems "AboutBox"
        /// </summary>
        public WelreviaCompositeCommand AboutBox { get; private set; }

        /// <summary>
        /// Undo
        /// </summary>
        public WelreviaCompositeCommand Undo { get; private set; }

        /// <summary>
        /// Redo
        /// </summary>
        public WelreviaCompositeCommand Redo { get; private set; }

        /// <summary>
        /// Show the debug console of instrumentsoftware
        /// </summary>
        public WelreviaCompositeCommand ShowInstrumentDebugConsole { get; private set; }

        /// <summary>
        /// Open the installed data directory of the QX-System
        /// </summary>
        public WelreviaCompositeCommand OpenDataDirectory { get; private set; }
    }
}
