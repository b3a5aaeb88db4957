namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    ///<UsedImplicitly />
    public enum MarkerMode
    {
        /// <summary>
        /// Size markers are displayed and all samples show a side-by-side-comparable gel image.
        /// </summary>
        SideBySide,
        /// <summary>
        /// Size markers are not shown in the gel image. The reference markers are displayed in the gel image.
        /// </summary>
        ReferencMarkerTable,
        /// <summary>
        /// No markers are displayed in the gel image.
        /// </summary>
        NoMarker,
    }
}
