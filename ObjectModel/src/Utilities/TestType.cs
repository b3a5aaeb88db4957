using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Test type enum to indicate a self test order.
    /// </summary>
    public enum TestType
    {
        /// <summary>
        /// A detector test.
        /// </summary>
        [EnumDisplayName("TestType_DetectorTest", typeof(Welrevia.ObjectModel.Resources.Messages))]
        DetectorTest = 0,

        /// <summary>
        /// A leakage test.
        /// </summary>
        [EnumDisplayName("TestType_LeakageTest", typeof(Welrevia.ObjectModel.Resources.Messages))]
        LeakageTest = 1,

        /// <summary>
        /// A filter check.
        /// </summary>
        [EnumDisplayName("TestType_FilterCheck", typeof(Welrevia.ObjectModel.Resources.Messages))]
        FilterCheck = 2,

        /// <summary>
        /// A movement check.
        /// </summary>
        [EnumDisplayName("TestType_MovementCheck", typeof(Welrevia.ObjectModel.Resources.Messages))]
        MovementCheck = 3,

        /// <summary>
        /// A complete system check.
        /// </summary>
        [EnumDisplayName("TestType_CompleteSystemCheck", typeof(Welrevia.ObjectModel.Resources.Messages))]
        CompleteSystemCheck = 4
    }
}
