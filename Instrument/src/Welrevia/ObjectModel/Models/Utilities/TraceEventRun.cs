/*
 * Holds a log message with its level, and unlike the others no request id.
 */
using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct TraceEventRun
	{
		public Int16 LogLevel;
		public string Message;
	}
}
