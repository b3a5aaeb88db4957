using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The operation states defined in the FW.
    /// </summary>
    public enum OperationStatus
    {
        /// <summary>
        /// Hardware is in idle state.
        /// </summary>
        [EnumDisplayName("HardwareStatusEnums_Idle", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Idle = 0,

        /// <summary>
        /// Hardware is in reactive run state.
        /// </summary>
        [EnumDisplayName("HardwareStatusEnums_Run", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Run = 1,

        /// <summary>
        /// Hardware is in maintenance state.
        /// </summary>
        [EnumDisplayName("HardwareStatusEnums_Maintenance", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Maintenance = 2,

        /// <summary>
        /// Hardware is in an internal operating state.
        /// </summary>
        [EnumDisplayName("HardwareStatusEnums_Internal", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Internal = 3
    }
}
