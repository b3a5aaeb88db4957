namespace Welrevia.Controls
{
    /// <summary>
    /// Used operation types.
    /// </summary>
    public enum ElectropherogramRangeOperationType
    {
        /// <summary>
        /// The operation modifies several peak cursors.
        /// </summary>
        AddPeak,

        /// <summary>
        /// The cursor position was modified.
        /// </summary>
        RangeIntegration,
    }
}
