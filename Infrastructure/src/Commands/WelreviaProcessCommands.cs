namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// All process related commands are members of this class.
    /// </summary>
    public class WelreviaProcessCommands : WelreviaCommandContainerBase, IWelreviaProcessCommands
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the WelreviaProcessCommands class.
        /// </summary>
        public WelreviaProcessCommands()
            : base()
        {
            this.StartProcess = new WelreviaCompositeCommand();
            this.Commands.Add(this.StartProcess);

            this.StopProcess = new WelreviaCompositeCommand();
            this.Commands.Add(this.StopProcess);

            this.AcceptProcessResults = new WelreviaCompositeCommand();
            this.Commands.Add(this.AcceptProcessResults);
        }

        #endregion Constructors

        #region IWelreviaProcessCommands members

        /// <summary>
        /// Gets the command that starts the process.
        /// </summary>
        public WelreviaCompositeCommand StartProcess { get; private set; }

        /// <summary>
        /// Gets the command that stops the process.
        /// </summary>
        public WelreviaCompositeCommand StopProcess { get; private set; }

        /// <summary>
        /// Gets the command that accepts the results of the process.
        /// </summary>
        public WelreviaCompositeCommand AcceptProcessResults { get; private set; }

        #endregion
    }
}
