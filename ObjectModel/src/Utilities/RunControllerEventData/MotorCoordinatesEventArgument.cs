/*
 * Packs eight short motor positions, passed as separate constructor arguments, into one
 * MotorCoordinates object exposed through Coordinates.
 */
namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    public sealed class MotorCoordinatesEventArgument
    {
        public MotorCoordinatesEventArgument(
            short absolutePositionWaterpark,
            short absolutePositionWaterinject,
            short absolutePositionBuffer,
            short absolutePositionHeight,
            short absolutePositionMarker1,
            short absolutePositionMarker2,
            short absolutePositionRowA,
            short absolutePositionRowH)
        {
            // Each instance builds its own MotorCoordinates, so two arguments never share one
            // object unless a caller assigns it through the public setter.
            this.Coordinates = new MotorCoordinates();

            this.Coordinates.AbsolutePositionWaterpark = absolutePositionWaterpark;
            this.Coordinates.AbsolutePositionWaterinject = absolutePositionWaterinject;
            this.Coordinates.AbsolutePositionBuffer = absolutePositionBuffer;
            this.Coordinates.AbsolutePositionHeight = absolutePositionHeight;
            this.Coordinates.AbsolutePositionMarker1 = absolutePositionMarker1;
            this.Coordinates.AbsolutePositionMarker2 = absolutePositionMarker2;
            this.Coordinates.AbsolutePositionRowA = absolutePositionRowA;
            this.Coordinates.AbsolutePositionRowH = absolutePositionRowH;
        }

        public MotorCoordinates Coordinates { get; set; }
    }
}
