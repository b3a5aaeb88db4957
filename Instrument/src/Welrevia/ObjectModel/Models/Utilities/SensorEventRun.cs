/*
 * Reports for a request whether the sensor was hit, as one byte.
 */
using System.Runtime.InteropServices;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct SensorEventRun
	{
		public int RequestId;
		[MarshalAs(UnmanagedType.I1)]
		public bool HitSensor;
	}
}
