/*
 * Carries a response string tied to the request given by RequestId.
 */
namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct ResponseEventRun
	{
		public int RequestId;
		public string Response;
	}
}
