namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
	/// <summary>
	/// Class containing additional parameter for the <see cref="MaintenanceController.EmptyN2BottleRunEvent"/>.
	/// </summary>
	public class EmptyN2BottleRunEventArgument
	{
		/// <summary>
		/// Gets the remaining purge time in seconds.
		/// </summary>
		/// <value>
		/// The remaining purge time in seconds.
		/// </value>
		public int RemainingPurgeTime { get; private set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyN2BottleRunEventArgument"/> class.
		/// </summary>
		/// <param name="remainPurgeTime">The remaining purge time in seconds.</param>
		public EmptyN2BottleRunEventArgument(int remainPurgeTime)
		{
			// Seconds, stored unchanged. No range check is made, so zero or negative values pass
			// through.
			this.RemainingPurgeTime = remainPurgeTime;
		}
	}
}
