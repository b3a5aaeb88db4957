using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// This enumeration defines result types of the calibration.
    /// </summary>
    ///<UsedImplicitly />
    public enum CalibrationResultType
    {
        /// <summary>
        /// The calibration has been successful.
        /// </summary>
        [EnumDisplayName("CalibrationResultType_Successful", typeof(Messages))]
        Successful,

        /// <summary>
        /// The calibration results can not be used.
        /// </summary>
        [EnumDisplayName("CalibrationResultType_NotCalibrated", typeof(Messages))]
        NotCalibrated,

        /// <summary>
        /// The calibration data has been recorded, but has to be evaluated by an operator.
        /// </summary>
        [EnumDisplayName("CalibrationResultType_ConditionalSuccessful", typeof(Messages))]
        ConditionalSuccessful
    }
}
