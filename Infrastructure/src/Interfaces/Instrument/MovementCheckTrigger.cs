/*
 * Events that drive IMovementCheckController alongside MovementCheckState; the members have no
 * display-name attributes and take implicit values in declaration order.
 */
using Welrevia.Utility.Internationalization;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	public enum MovementCheckTrigger
	{
		StartPrepareMovementCheck,
		Unlatch,
		ConfirmCartridgeRemoved,
		StartMovementCheck,
		MoveToNextPosition,
		NewResult,
		MovingToPositionFinished,
		MovingToPositionError,
		MovementCheckSuccess,
		MovementCheckCancel,
		MovementCheckError
	}
}
