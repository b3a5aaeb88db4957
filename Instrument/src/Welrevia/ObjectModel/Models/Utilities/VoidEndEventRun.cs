/*
 * Holds only the id of a request whose operation returns no value.
 */
namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct VoidEndEventRun
	{
		public int RequestId;
	}
}
