namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    /// <summary>
    /// This enumeration defines the layout of an exported gel image.
    /// </summary>
    public enum GelImageLayout
    {
        /// <summary>
        /// The default layout.
        /// </summary>
        DefaultLayout = 0,

        /// <summary>
        /// Gel layout 1.
        /// </summary>
        GelLayout1 = 1,

        /// <summary>
        /// Gel layout 2.
        /// </summary>
        GelLayout2 = 2,

        /// <summary>
        /// Gel layout 2 in reverse order.
        /// </summary>
        GelLayout2Reverse = 3,

        /// <summary>
        /// Gel layout 3.
        /// </summary>
        GelLayout3 = 4
    }
}
