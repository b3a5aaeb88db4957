namespace Welrevia.InstrumentUI
{
    /// <summary>
    /// The help topics of the instrument pages.
    /// </summary>
    public static class HelpTopics
    {
        /// <summary>
        /// The help topic of the filter check page.
        /// </summary>
        public const string FilterCheckPage = "FilterCheck.htm";
    }
}
