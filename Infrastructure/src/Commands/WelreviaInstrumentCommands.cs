namespace Welrevia.Infrastructure.Commands
{
    using System.Diagnostics.CodeAnalysis;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;

    /// <summary>
    /// All instrument related commands are members of this class.
    /// </summary>
    public class WelreviaInstrumentCommands : WelreviaCommandContainerBase, IWelreviaInstrumentCommands
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the WelreviaInstrumentCommands class.
        /// </summary>
        public WelreviaInstrumentCommands()
            : base()
        {
            // Each composite command is added to the inherited Commands collection right after it
            // is created, so every command exposed by this class is also reachable through that
            // collection.
            this.StartCalibration = new WelreviaCompositeCommand();
            this.Commands.Add(this.StartCalibration);

            this.StopCalibration = new WelreviaCompositeCommand();
            this.Commands.Add(this.StopCalibration);
        }
        #endregion

        #region IWelreviaInstrumentCommands members

        /// <summary>
        /// Gets the calibration start command.
        /// </summary>
        /// <value>
        /// The calibration start command.
        /// </value>
        public WelreviaCompositeCommand StartCalibration
        {
            get;
            // The setter is private and only the constructor assigns it, so the command reference
            // stays the same for the lifetime of this instance.
            private set;
        }

        /// <summary>
        /// Gets the calibration stop command.
        /// </summary>
        /// <value>The calibration stop command.</value>
        public WelreviaCompositeCommand StopCalibration
        {
            get;
            private set;
        }

        #endregion
    }
}
