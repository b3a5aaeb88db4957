/*
 * Carries an absolute position tied to the request given by RequestId.
 */
namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct AbsolutePositionEventRun
	{
		public int RequestId;
		public int AbsolutePosition;
	}
}
