/*
 * Pairs the id of an abort request with the id of the request it aborted.
 */
namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct AbortEventRun
	{
		public int RequestId;
		public int AbortedRequestId;
	}
}
