/*
 * Lists the events that drive the leakage-test workflow; ILeakageTestController takes this enum as
 * its trigger type together with LeakageTestState. Internal and external N2 supply each have their
 * own group of confirm, cancel and pressure-low or pressure-ok triggers, followed by the
 * pressure-test, latch and finish triggers. Each member names a resource key in Resources.Messages
 * for its displayed text.
 */
using Welrevia.Utility.Internationalization;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	/// <summary>
	/// Values are implicit and follow declaration order. The trailing comma after FinishTest is
	/// allowed by C#, and a new member added after it gets the next number.
	/// </summary>
	public enum LeakageTestTrigger
	{
		[EnumDisplayName("LeakageTestTrigger_StartLeakageTest", typeof(Resources.Messages))]
		StartLeakageTest,

		[EnumDisplayName("LeakageTestTrigger_CancelLeakageTest", typeof(Resources.Messages))]
		CancelLeakageTest,

		// Internal N2 supply
		[EnumDisplayName("LeakageTestTrigger_InternalN2SupplyUsed", typeof(Resources.Messages))]
		InternalN2SupplyUsed,

		[EnumDisplayName("LeakageTestTrigger_PressureBuildupInternalN2SupplyComplete", typeof(Resources.Messages))]
		PressureBuildupInternalN2SupplyComplete,

		[EnumDisplayName("LeakageTestTrigger_PressureLowInternalN2Supply", typeof(Resources.Messages))]
		PressureLowInternalN2Supply,

		[EnumDisplayName("LeakageTestTrigger_ChangeInternalN2SupplyConfirmed", typeof(Resources.Messages))]
		ChangeInternalN2SupplyConfirmed,

		[EnumDisplayName("LeakageTestTrigger_PressureOkInternalN2Supply", typeof(Resources.Messages))]
		PressureOkInternalN2Supply,

		[EnumDisplayName("LeakageTestTrigger_ExternalN2SupplyUsed", typeof(Resources.Messages))]
		ExternalN2SupplyUsed,

		[EnumDisplayName("LeakageTestTrigger_RemoveExternalN2SupplyInputTubingConfirmed", typeof(Resources.Messages))]
		RemoveExternalN2SupplyInputTubingConfirmed,

		[EnumDisplayName("LeakageTestTrigger_PressureLowExternalN2Supply", typeof(Resources.Messages))]
		PressureLowExternalN2Supply,

		[EnumDisplayName("LeakageTestTrigger_PressureOkExternalN2Supply", typeof(Resources.Messages))]
		PressureOkExternalN2Supply,

		[EnumDisplayName("LeakageTestTrigger_InsertExternalN2SupplyInputTubingConfirmed", typeof(Resources.Messages))]
		InsertExternalN2SupplyInputTubingConfirmed,

		[EnumDisplayName("LeakageTestTrigger_StartPressureTest", typeof(Resources.Messages))]
		StartPressureTest,

		[EnumDisplayName("LeakageTestTrigger_StartFallbackPressureTest", typeof(Resources.Messages))]
		StartFallbackPressureTest,

		[EnumDisplayName("LeakageTestTrigger_PressureTestFailed", typeof(Resources.Messages))]
		PressureTestFailed,

		[EnumDisplayName("LeakageTestTrigger_PressureTestSuccess", typeof(Resources.Messages))]
		PressureTestSuccess,

		/// <summary>
		/// This is separate from CancelLeakageTest, in the same way that LeakageTestState keeps
		/// PressureTestCanceled apart from Cancel.
		/// </summary>
		[EnumDisplayName("LeakageTestTrigger_PressureTestCancel", typeof(Resources.Messages))]
		PressureTestCancel,

		[EnumDisplayName("LeakageTestTrigger_LeakageTestError", typeof(Resources.Messages))]
		LeakageTestError,

		/// <summary>
		/// Each of the three ...Canceled triggers shares its stem with a ...Request state in
		/// LeakageTestState.
		/// </summary>
		[EnumDisplayName("LeakageTestTrigger_ChangeInternalN2SupplyCanceled", typeof(Resources.Messages))]
		ChangeInternalN2SupplyCanceled,

		[EnumDisplayName("LeakageTestTrigger_RemoveExternalN2SupplyInputTubingCanceled", typeof(Resources.Messages))]
		RemoveExternalN2SupplyInputTubingCanceled,

		[EnumDisplayName("LeakageTestTrigger_InsertExternalN2SupplyInputTubingCanceled", typeof(Resources.Messages))]
		InsertExternalN2SupplyInputTubingCanceled,

		/// <summary>
		/// These keys are shared with FilterCheckTrigger, but the order differs: here LatchError
		/// comes before LatchOk. The numeric values of the same-named members therefore do not
		/// match between the two enums.
		/// </summary>
		[EnumDisplayName("LatchError", typeof(Resources.Messages))]
		LatchError,

		[EnumDisplayName("LatchOk", typeof(Resources.Messages))]
		LatchOk,

		/// <summary>
		/// The key StartUnlatch is also used by FilterCheckTrigger.UnlatchDevice.
		/// </summary>
		[EnumDisplayName("StartUnlatch", typeof(Resources.Messages))]
		StartUnlatch,

		[EnumDisplayName("UnlatchError", typeof(Resources.Messages))]
		UnlatchError,

		[EnumDisplayName("UnlatchOk", typeof(Resources.Messages))]
		UnlatchOk,

		[EnumDisplayName("LeakageTestTrigger_FinishTest", typeof(Resources.Messages))]
		FinishTest,
	}
}
