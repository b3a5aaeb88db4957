namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    /// <summary>
    /// Provides data for the event that a run profile failed.
    /// </summary>
    public class RunProfileErrorEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfileErrorEventArgument"/> class.
        /// </summary>
        /// <param name="errorMessage">The message that describes the error.</param>
        public RunProfileErrorEventArgument(string errorMessage)
        {
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Gets the message that describes the error.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}
