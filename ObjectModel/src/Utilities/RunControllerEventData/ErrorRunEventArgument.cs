namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    /// <summary>
    /// Provides data for the error event of the run controller.
    /// </summary>
    public class ErrorRunEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorRunEventArgument"/> class.
        /// </summary>
        /// <param name="errorText">The message that describes the error.</param>
        public ErrorRunEventArgument(string errorText)
        {
            this.ErrorText = errorText;
        }

        /// <summary>
        /// Gets the message that describes the error.
        /// </summary>
        public string ErrorText { get; private set; }
    }
}
