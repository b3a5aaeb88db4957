namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// The commands that are not specific for a view model.
    /// </summary>
    public interface IWelreviaGlobalCommands : IWelreviaCommandContainer
    {
        /// <summary>
        /// Gets the ActivateProcessEnvironment command.
        /// </summary>
        WelreviaCompositeCommand ActivateProcessEnvironment { get; }

        /// <summary>
        /// Gets the ActivateAnalysisEnvironment command.
        /// </summary>
        WelreviaCompositeCommand ActivateAnalysisEnvironment { get; }

        /// <summary>
        /// Gets the ActivateInstrumentEnvironment command.
        /// </summary>
        WelreviaCompositeCommand ActivateInstrumentEnvironment { get; }

        /// <summary>
        /// Gets the ActivateConfigurationEnvironment command.
        /// </summary>
        WelreviaCompositeCommand ActivateConfigurationEnvironment { get; }

        /// <summary>
        /// Gets the LockApplication command.
        /// </summary>
        WelreviaCompositeCommand LockApplication { get; }

        /// <summary>
        /// Gets the LogOn command.
        /// </summary>
        WelreviaCompositeCommand LogOn { get; }

        /// <summary>
        /// Gets the LogOff command.
        /// </summary>
        WelreviaCompositeCommand LogOff { get; }

        /// <summary>
        /// Gets the Handover command.
        /// </summary>
        WelreviaCompositeCommand Handover { get; }

        /// <summary>
        /// Gets the ChangePassword command.
        /// </summary>
        WelreviaCompositeCommand ChangePassword { get; }

        /// <summary>
        /// Gets the ExitApplication command.
        /// </summary>
        WelreviaCompositeCommand ExitApplication { get; }

        /// <summary>
        /// Gets the ShowHelp command.
        /// </summary>
        WelreviaCompositeCommand ShowHelp { get; }

        /// <summary>
        /// Gets the AboutBox command.
        /// </summary>
        WelreviaCompositeCommand AboutBox { get; }

        /// <summary>
        /// Gets the Undo command.
        /// </summary>
        WelreviaCompositeCommand Undo { get; }

        /// <summary>
        /// Gets the Redo command.
        /// </summary>
        WelreviaCompositeCommand Redo { get; }

        /// <summary>
        /// Gets the ShowInstrumentDebugConsole command.
        /// </summary>
        WelreviaCompositeCommand ShowInstrumentDebugConsole { get; }

        /// <summary>
        /// Gets the OpenDataDirectory command.
        /// </summary>
        WelreviaCompositeCommand OpenDataDirectory { get; }
    }
}
