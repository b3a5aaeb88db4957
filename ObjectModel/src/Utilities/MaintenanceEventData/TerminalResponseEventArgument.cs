namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// Provides data for the event that the instrument answered a terminal command.
    /// </summary>
    public class TerminalResponseEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TerminalResponseEventArgument"/> class.
        /// </summary>
        /// <param name="responseType">The kind of the response.</param>
        /// <param name="response">The response.</param>
        public TerminalResponseEventArgument(TerminalResponseType responseType, string response)
        {
            this.ResponseType = responseType;
            this.Response = response;
        }

        /// <summary>
        /// Gets the kind of the response.
        /// </summary>
        public TerminalResponseType ResponseType { get; private set; }

        /// <summary>
        /// Gets the response.
        /// </summary>
        public string Response { get; private set; }
    }
}
