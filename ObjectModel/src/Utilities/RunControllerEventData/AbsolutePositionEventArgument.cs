namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    /// <summary>
    /// Provides data for the absolute position event of the run controller.
    /// </summary>
    public class AbsolutePositionEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AbsolutePositionEventArgument"/> class.
        /// </summary>
        /// <param name="absolutePosition">The absolute position of the micro tip.</param>
        public AbsolutePositionEventArgument(int absolutePosition)
        {
            this.AbsolutePosition = absolutePosition;
        }

        /// <summary>
        /// Gets the absolute position of the micro tip.
        /// </summary>
        public int AbsolutePosition { get; private set; }
    }
}
