using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Commands
{
    /// <summary>
    /// Commands that are not specifc for a viewmodel
    /// </summary>
    public class WelreviaGlobalCommands : WelreviaCommandContainerBase, IWelreviaGlobalCommands
    {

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
