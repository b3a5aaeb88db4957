namespace Welrevia.InstrumentUI
{
    /// <summary>
    /// The constants of the instrument screens.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The help topic of the empty nitrogen bottle wizard.
        /// </summary>
        public const string HTML_EMPTY_N2BOTTLE_WIZARD = "EmptyN2Bottle.htm";

        /// <summary>
        /// The region of the instrument environment that shows the view of its active tab.
        /// </summary>
        public const string InstrumentTabRegionName = "InstrumentTabRegion";

        /// <summary>
        /// The help keys of the instrument screens.
        /// </summary>
        public static class HelpFiles
        {
            /// <summary>
            /// The help key of the system check page.
            /// </summary>
            public const string SystemCheckPageHelpKey = "SystemCheck.htm";
        }
    }
}
