namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// This enumeration defines the columns of an exported peak table.
    /// </summary>
    public enum PeakTableColumn
    {
        /// <summary>
        /// Each column has an explicit number, so moving members keeps their values. A new column
        /// needs a number that is not already used.
        /// </summary>
        HeightPercent = 0,
        NormalizedArea = 1,
        NormalizedAreaPercent = 2,
        Size = 3,
        Concentration = 4,
        Resolution = 5,
        RatioNormalizedArea = 6,
        Time = 7,
        Reltime = 8,
        Start = 9,
        End = 10,
        Height = 11,
        Area = 12,
        Saturated = 13
    }
}
