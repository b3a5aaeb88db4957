namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    using Welrevia.ObjectModel.Models.SystemCheck;

    /// <summary>
    /// Provides data for the events that end a test of a system check.
    /// </summary>
    public class SystemTestEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemTestEventArgument"/> class.
        /// </summary>
        /// <param name="systemTest">The outcomes of the tests.</param>
        public SystemTestEventArgument(SystemTest systemTest)
        {
            this.SystemTest = systemTest;
        }

        /// <summary>
        /// Gets the outcomes of the tests.
        /// </summary>
        public SystemTest SystemTest { get; private set; }
    }
}
