/*
 * Describes one action by id, logical position, voltage and duration.
 */
using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct ActionRun
	{
		public Int16 ActionId;
		public Int16 LogicalPosition;
		public Int32 Voltage;
		public Int32 Duration;
	}
}
