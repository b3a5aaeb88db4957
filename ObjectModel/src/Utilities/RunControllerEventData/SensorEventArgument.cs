namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
	/// <summary>
	/// Class containing additional parameter for the <see cref="RunController.SensorEvent"/>.
	/// </summary>
	public sealed class SensorEventArgument
	{
		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="PartiallyRemovableSamplePort"/> was inserted or removed.
		/// </summary>
		/// <value>
		///	<c>true</c> if if the <see cref="PartiallyRemovableSamplePort"/> was inserted; otherwise, <c>false</c>.
		/// </value>
		public bool HitSensor { get; set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="SensorEventArgument"/> class.
		/// </summary>
		/// <param name="hitSensor">
		///	<c>true</c> if the <see cref="PartiallyRemovableSamplePort"/> was inserted; otherwise, <c>false</c>.
		/// </param>
		public SensorEventArgument(bool hitSensor)
		{
			// True means inserted, false means removed. The public setter lets a handler overwrite
			// the value.
			this.HitSensor = hitSensor;
		}
	}
}
