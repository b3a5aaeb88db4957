namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// A container of global commands that enables and disables them.
    /// </summary>
    public interface IWelreviaCommandContainer
    {
        /// <summary>
        /// Disables a command of the container.
        /// </summary>
        /// <param name="command">The command.</param>
        void DisableCommand(WelreviaCompositeCommand command);

        /// <summary>
        /// Enables a command of the container.
        /// </summary>
        /// <param name="command">The command.</param>
        void EnableCommand(WelreviaCompositeCommand command);

        /// <summary>
        /// Disables all commands of the container.
        /// </summary>
        /// <param name="setIsVisible">True to hide the commands too.</param>
        void DisableAllCommands(bool setIsVisible);

        /// <summary>
        /// Enables all commands of the container.
        /// </summary>
        /// <param name="setIsVisible">True to show the commands too.</param>
        void EnableAllCommands(bool setIsVisible);

        /// <summary>
        /// Reevaluates whether the commands can execute.
        /// </summary>
        void ReevaluateCommandsCanExecute();
    }
}
