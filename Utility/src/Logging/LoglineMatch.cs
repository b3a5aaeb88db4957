namespace Welrevia.Utility.Logging
{
    /// <summary>
    /// The LoglineMatch enumeration.
    /// </summary>
    public enum LoglineMatch
    {
        /// <summary>
        /// The logline match.
        /// </summary>
        Match,
        /// <summary>
        /// The logline no match.
        /// </summary>
        NoMatch,
        /// <summary>
        /// The logline unrecognized.
        /// </summary>
        Unrecognized
    }
}
