namespace Welrevia.Infrastructure.Constants
{
    /// <summary>
    /// The constants of the popup dialogs, which are shown above the modal dialogs.
    /// </summary>
    public static class PopupDialogConstants
    {
        /// <summary>
        /// The region that shows the popup dialogs above the modal dialogs.
        /// </summary>
        public const string DialogRegionName = "PopupDialogRegion";
    }
}
