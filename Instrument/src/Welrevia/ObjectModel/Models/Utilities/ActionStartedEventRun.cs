/*
 * Reports an action and its logical position for a request, with the remaining estimated method
 * time.
 */
using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct ActionStartedEventRun
	{
		public int RequestId;
		public Int16 Action;
		public Int16 LogicalPosition;
		public Int32 RemainingEstimatedMethodExecutionTime;
	}
}
