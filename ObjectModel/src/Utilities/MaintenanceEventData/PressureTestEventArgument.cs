namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    using Welrevia.ObjectModel.Models.SystemCheck;

    /// <summary>
    /// Provides data for the events of a pressure test.
    /// </summary>
    public class PressureTestEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PressureTestEventArgument"/> class.
        /// </summary>
        /// <param name="leakageTest">The outcome of the leakage test.</param>
        public PressureTestEventArgument(LeakageTest leakageTest)
        {
            this.LeakageTest = leakageTest;
        }

        /// <summary>
        /// Gets the outcome of the leakage test.
        /// </summary>
        public LeakageTest LeakageTest { get; private set; }
    }
}
