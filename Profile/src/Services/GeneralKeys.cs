namespace Welrevia.Profile
{
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

    /// <summary>
    /// Descriptor keys that the profile services filter by.
    /// </summary>
    public static class GeneralKeys
    {
        /// <summary>
        /// Descriptor key of the alignment marker type (its number of peaks).
        /// </summary>
        public const string AlignmentMarkerProfileType = AlignmentMarker.TypeKey;
    }
}
