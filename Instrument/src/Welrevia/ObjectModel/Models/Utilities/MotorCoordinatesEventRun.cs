/*
 * Returns motor coordinates for a request; MotorCoordinatesRun holds eight 16-bit absolute
 * positions, one for each named target: waterpark, waterinject, buffer, two markers, rows A and H,
 * and height.
 */
using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
	public struct MotorCoordinatesEventRun
	{
		public int RequestId;
		public MotorCoordinatesRun Coordinates;
	}

	public struct MotorCoordinatesRun
	{
		public Int16 AbsolutePositionWaterpark;
		public Int16 AbsolutePositionWaterinject;
		public Int16 AbsolutePositionBuffer;
		public Int16 AbsolutePositionMarker1;
		public Int16 AbsolutePositionMarker2;
		public Int16 AbsolutePositionRowA;
		public Int16 AbsolutePositionRowH;
		public Int16 AbsolutePositionHeight;
	}
}
