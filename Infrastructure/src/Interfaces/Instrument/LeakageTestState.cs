namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// States of the leakage test workflow. They are grouped into an internal and an external N2
	/// supply branch, followed by PressureN2SupplyOk and the pressure test states.
	/// MoreStatesAheadDummy stays last.
	/// </summary>
	public enum LeakageTestState
	{
		Initial,

		// Internal N2 supply
		InternalExternalN2SupplyRequest,

		PressureBuildupInternalN2SupplyInProgress,

		CheckPressureInternalN2SupplyInProgress,

		ChangeInternalN2SupplyRequest,

		// External N2 supply
		RemoveExternalN2SupplyInputTubingRequest,

		CheckPressureExternalN2SupplyInProgress,

		InsertExternalN2SupplyInputTubingRequest,

		// Ok !
		PressureN2SupplyOk,

		PressureTest1InProgress,

		PressureTest2InProgress,

		PartialSuccess,

		CompleteSuccess,

		Failure,

		/// <summary>
		/// all pressure test phases, cannot saved test values in sense of selective "Cancel" gui handling
		/// </summary>
		PressureTestCanceled,

		/// <summary>
		/// General cancel. It is separate from PressureTestCanceled, which covers the pressure test
		/// phases.
		/// </summary>
		Cancel,

		Error,

		Latching,

		Unlatching,

		/// <summary>
		/// Does nothing really. Is there to make enum more uniform and convert into "more states ahead" expression.
		/// </summary>
		MoreStatesAheadDummy
	}
}
