using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Type of the sample.
    /// </summary>
    /// <remarks>
    /// This is a declaration type only. It determines the meaning of the rows in row table.
    /// Rows marked as ‘marker’ must not be considered for result but can be used for system calibration or size marker.
    /// The marker row is the first row in each row table by definition. 
    /// </remarks>
    public enum SampleType
    {
        /// <summary>
        /// The sample is a marker.
        /// </summary>
        [EnumDisplayName("Str_SampleType_Marker", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Marker = 0,

        /// <summary>
        /// Normal is the default marker type.
        /// </summary>
        [EnumDisplayName("Str_SampleType_Normal", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Normal = 1,

        /// <summary>
        /// No sample present...
        /// </summary>
        [EnumDisplayName("Str_SampleType_Empty", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Empty = 2
    }
}
