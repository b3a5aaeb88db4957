/*
 * Reports connection and a 16-bit instrument status for a request; the connected flag is
 * marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct StatusEventRun
	{
		public int RequestId;
		[MarshalAs(UnmanagedType.I1)]
		public bool Connected;
		public Int16 InstrumentStatus;
	}
}
