namespace Welrevia.Shell
{
    using Welrevia.Infrastructure.Constants;

    /// <summary>
    /// The regions the shell window hosts, from the back to the front.
    /// </summary>
    internal static class RegionLayout
    {
        /// <summary>
        /// The names of the regions.
        /// </summary>
        internal static readonly string[] Names =
        {
            RegionNames.EnvironmentToolBoxRegion,
            RegionNames.EnvironmentDetailViewRegion,
            DialogConstants.DialogRegionName,
            PopupDialogConstants.DialogRegionName,
        };
    }
}
