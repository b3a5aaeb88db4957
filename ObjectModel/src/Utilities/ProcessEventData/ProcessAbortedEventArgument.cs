namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
	/// <summary>
	/// Class containing additional parameter for the <see cref="RunController.ProcessAbortedEvent"/>.
	/// </summary>
	public class ProcessAbortedEventArgument
	{
		/// <summary>
		/// Gets the name of the result file.
		/// </summary>
		/// <value>
		/// The name of the result file.
		/// </value>
		public string ResultName { get; private set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessAbortedEventArgument"/> class.
		/// </summary>
		/// <param name="resultName">The name of result file.</param>
		public ProcessAbortedEventArgument(string resultName)
		{
			// Stored as given. A null or empty name is not rejected here.
			this.ResultName = resultName;
		}
	}
}
