namespace Welrevia.Controls
{
    /// <summary>
    /// The names that the dependency properties of the controls are registered with.
    /// </summary>
    internal static class Names
    {
        internal const string ElectropherogramPeakCursor_MouseDataPoint = "MouseDataPoint";
        internal const string ElectropherogramPeakCursor_ShowCursor = "ShowCursor";
        internal const string ElectropherogramPeakCursor_CursorBrush = "CursorBrush";
        internal const string ElectropherogramPeakCursor_CursorDataPoint = "CursorDataPoint";
        internal const string ElectropherogramCursor_DataToViewTransform = "DataToViewTransform";
        internal const string ElectropherogramPeakCursor_PeakAddMode = "PeakAddMode";
        internal const string ElectropherogramPeakCursor_RangeOperationType = "RangeOperationType";
        internal const string ElectropherogramPeakCursor_IsPeakStartSet = "IsPeakStartSet";
        internal const string ElectropherogramPeakCursor_IsPeakEndSet = "IsPeakEndSet";
        internal const string ElectropherogramPeakCursor_PeakCursorValidState = "PeakCursorValidState";
    }
}
