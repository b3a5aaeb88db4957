/*
 * Carries one current reading with two 12-element Int32 arrays for a request.
 */
using System;
using System.Runtime.InteropServices;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct DataEventRun
	{
		public int RequestId;
		public Int32 ElectricCurrent;
		/// <summary>
		/// Both arrays are marshalled inline as exactly 12 Int32 values, not as pointers.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.I4)]
		public Int32[] DetectorCount;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.I4)]
		public Int32[] RawData;
	}
}
