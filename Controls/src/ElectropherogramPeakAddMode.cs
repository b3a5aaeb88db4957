namespace Welrevia.Controls
{
    /// <summary>
    /// ElectropherogramPeakAddMode enum
    /// </summary>
    public enum ElectropherogramPeakAddMode
    {
        /// <summary>
        /// The current peak add mode is NotEngaged
        /// </summary>
        NotEngaged = 0,

        /// <summary>
        /// The current peak add mode is StartExpected
        /// </summary>
        PeakStartExpected = 1,

        /// <summary>
        /// The current peak add mode is EndExpected
        /// </summary>
        PeakEndExpected = 2
    }
}
