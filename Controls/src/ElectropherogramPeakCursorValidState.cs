namespace Welrevia.Controls
{
    /// <summary>
    /// To identify the validity of the ElectropherogramPeakCursor element position
    /// </summary>
    public enum ElectropherogramPeakCursorValidState
    {
        /// <summary>
        /// The cursor is placed on a valid position
        /// </summary>
        ValidPosition = 0,

        /// <summary>
        /// The cursor is placed on a invalid position, conflicting with another peak area
        /// </summary>
        InvalidConflictWithOtherPeakArea = 1,

        /// <summary>
        /// The cursor is placed at end position which is not after the start position
        /// </summary>
        InvalidEndPositionBeforeStartPosition = 2
    }
}
