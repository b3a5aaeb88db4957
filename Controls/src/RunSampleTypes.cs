using System;

namespace Welrevia.Controls
{
    /// <summary>
    /// The curve types.
    /// </summary>
    [Flags]
    public enum RunSampleTypes
    {
        /// <summary>
        /// unspecifed data type
        /// </summary>
        None,

        /// <summary>
        /// marker or landmark data type
        /// </summary>
        MarkerSample = 1,

        /// <summary>
        /// analyzed data type
        /// </summary>
        AnalyzedData = 2,

        /// <summary>
        /// visualized data type
        /// </summary>
        VisualizedData = 4,

        /// <summary>
        /// preview data type
        /// </summary>
        VisualizedPreview = 8,

        /// <summary>
        /// testsample raw data type
        /// </summary>
        RawData = 16,
    }
}
