/*
 * Reports cartridge state for a request: plugged in, regular and calibration run counts, and id,
 * with the flag marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct CartridgeEventRun
	{
		public int RequestId;
		[MarshalAs(UnmanagedType.I1)]
		public bool PluggedIn;
		public Int16 RegularRuns;
		public Int16 CalibrationRuns;
		[MarshalAs(UnmanagedType.LPStr)]
		public string CartridgeId;
	}
}
