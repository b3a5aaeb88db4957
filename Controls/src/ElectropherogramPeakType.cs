namespace Welrevia.Controls
{
    /// <summary>
    /// The type of the peak
    /// </summary>
    public enum ElectropherogramPeakType
    {
        /// <summary>
        /// The peak start
        /// </summary>
        Start = 0,

        /// <summary>
        /// The peak maximum
        /// </summary>
        Maximum = 1,

        /// <summary>
        /// The peak end
        /// </summary>
        End = 2,

        /// <summary>
        /// The alignment peak start
        /// </summary>
        AlignementStart = 3,

        /// <summary>
        /// The alignment peak maximum
        /// </summary>
        AlignementMaximum = 4,

        /// <summary>
        /// The alignment peak end
        /// </summary>
        AlignementEnd = 5
    }
}
