namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// States of the movement check. MoreStatesAheadDummy stays last, as in the other state enums.
	/// </summary>
	public enum MovementCheckState
	{
		Initial,
		Unlatching,
		RemoveCartridgeRequest,
		WaitingForHome,
		Success,
		Failure,
		FailureCartridgeNotRemoved,
		Cancel,
		Error,

		/// <summary>
		/// Does nothing really. Is there to make enum more uniform and convert into "more states ahead" expression.
		/// </summary>
		MoreStatesAheadDummy
	}
}
