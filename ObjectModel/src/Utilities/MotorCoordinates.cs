namespace Welrevia.ObjectModel.Models.Utilities
{
    using Welrevia.Utility.Internationalization;
    using Messages = Welrevia.ObjectModel.Resources.Messages;

    /// <summary>
    /// This class implements the data structure for the motor coordinates of the 
    /// Welrevia system.
    /// </summary>
    public class MotorCoordinates
    {
        #region Properties

        /// <summary>
        /// The absolute position of the waterpark motor.
        /// </summary>
        public short AbsolutePositionWaterpark
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the waterinject motor.
        /// </summary>
        public short AbsolutePositionWaterinject
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the buffer motor.
        /// </summary>
        public short AbsolutePositionBuffer
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the marker one motor.
        /// </summary>
        public short AbsolutePositionMarker1
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the marker two motor.
        /// </summary>
        public short AbsolutePositionMarker2
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the row A motor.
        /// </summary>
        public short AbsolutePositionRowA
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the row H motor.
        /// </summary>
        public short AbsolutePositionRowH
        {
            get;
            set;
        }

        /// <summary>
        /// The absolute position of the height motor.
        /// </summary>
        public short AbsolutePositionHeight
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Returns a string that represents the current motor coordinates.
        /// </summary>
        /// <returns>
        /// A string that represents the current motor coordinates.
        /// </returns>
        public override string ToString()
        {
            return StringFormatter.Format(Messages.MotorCoordinates_ToString, this.AbsolutePositionWaterpark,
                                          this.AbsolutePositionWaterinject, this.AbsolutePositionBuffer,
                                          this.AbsolutePositionMarker1, this.AbsolutePositionMarker2,
                                          this.AbsolutePositionRowA, this.AbsolutePositionRowH,
                                          this.AbsolutePositionHeight);
        }
    }
}
