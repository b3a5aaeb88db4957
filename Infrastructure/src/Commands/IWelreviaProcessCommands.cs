namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// The commands of the process.
    /// </summary>
    public interface IWelreviaProcessCommands : IWelreviaCommandContainer
    {
        /// <summary>
        /// Gets the StartProcess command.
        /// </summary>
        WelreviaCompositeCommand StartProcess { get; }

        /// <summary>
        /// Gets the StopProcess command.
        /// </summary>
        WelreviaCompositeCommand StopProcess { get; }

        /// <summary>
        /// Gets the AcceptProcessResults command.
        /// </summary>
        WelreviaCompositeCommand AcceptProcessResults { get; }
    }
}
