namespace Welrevia.Infrastructure.Constants
{
    /// <summary>
    /// The constants of the modal dialogs.
    /// </summary>
    public static class DialogConstants
    {
        /// <summary>
        /// The region that shows the modal dialogs above the main view.
        /// </summary>
        public const string DialogRegionName = "DialogRegion";
    }
}
