namespace Welrevia.Controls
{
    /// <summary>
    /// Type of labels on which the labels are calculated
    /// </summary>
    public enum ElectropherogramPeakLabelType
    {
        /// <summary>
        /// The time in seconds as floating point number.
        /// </summary>
        Time = 0,

        /// <summary>
        /// The size in number of base pairs.
        /// </summary>
        Basepairs = 1,

        /// <summary>
        /// The size in number of nucleotides.
        /// </summary>
        Nucleotide = 2
    }
}
