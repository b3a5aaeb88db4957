namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
	/// <summary>
	/// Class containing the return value for the <see cref="RunController.ResponseEvent"/>.
	/// </summary>
	public sealed class ResponseEventArgument
	{
		/// <summary>
		/// Gets or sets the response from the <see cref="RunController"/>.
		/// </summary>
		/// <value>
		/// The response from the <see cref="RunController"/>.
		/// </value>
		public string Response { get; set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="ResponseEventArgument"/> class.
		/// </summary>
		/// <param name="response">The response from the <see cref="RunController"/>.</param>
		public ResponseEventArgument(string response)
		{
			// The setter is public, so an event handler can replace Response after construction.
			this.Response = response;
		}
	}
}
