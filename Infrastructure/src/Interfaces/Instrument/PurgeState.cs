namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// Matches LongPurgeState member for member and in the same order, with Purging in place of
	/// LongPurgeInProgress.
	/// </summary>
	public enum PurgeState
	{
		Initial,

		InsertCartridgeRequest,

		Latching,

		MovingToHomePosition,

		Purging,

		Success,

		Canceled,

		FailureNoCartridgeInserted,
		
		Error,

		Aborted,

		/// <summary>
		/// Does nothing really. Is there to make enum more uniform and convert into "more states ahead" expression.
		/// </summary>
		MoreStatesAheadDummy
	}
}
