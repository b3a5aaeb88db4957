/*
 * Carries the instrument id string tied to the request given by RequestId.
 */
namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct InstrumentIdEventRun
	{
		public int RequestId;
		public string InstrumentId;
	}
}
