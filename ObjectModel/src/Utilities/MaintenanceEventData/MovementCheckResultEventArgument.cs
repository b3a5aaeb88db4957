using System.Security.Permissions;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// The movement check result event argument.
    /// </summary>
    public class MovementCheckResultEventArgument
    {
        #region Private members

        private MovementCheckType itsMovementCheckType;
        private MotorRun itsDirection;
        private MovementCheckPosition itsPositionForMove;
        private bool itsStepSuccessful;
        private bool itsFrontSensor;
        private bool itsBackSensor;
        private bool itsDownSensor;
        private bool itsUpSensor;

        #endregion

        #region Con-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MovementCheckResultEventArgument"/> class.
        /// </summary>
        public MovementCheckResultEventArgument()
        {   
        }



        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the MovementCheckType.
        /// </summary>
        public MovementCheckType MovementCheckType
        {
            get { return this.itsMovementCheckType; }
            set { this.itsMovementCheckType = value; }
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        public MotorRun Direction
        {
            get { return this.itsDirection; }
            set { this.itsDirection = value; }
        }

        /// <summary>
        /// Gets or sets the position for move.
        /// </summary>
        public MovementCheckPosition PositionForMove
        {
            get { return this.itsPositionForMove; }
            set { this.itsPositionForMove = value; }
        }

        /// <summary>
        /// Gets or sets the step successful.
        /// </summary>
        public bool StepSuccessful
        {
            get { return this.itsStepSuccessful; }
            set { this.itsStepSuccessful = value; }
        }

        /// <summary>
        /// Gets or sets the front sensor.
        /// </summary>
        public bool FrontSensor
        {
            get { return this.itsFrontSensor; }
            set { this.itsFrontSensor = value; }
        }
        /// <summary>
        /// Gets or sets the back sensor.
        /// </summary>
        public bool BackSensor
        {
            get { return this.itsBackSensor; }
            set { this.itsBackSensor = value; }
        }

        /// <summary>
        /// Gets or sets the down sensor.
        /// </summary>
        public bool DownSensor
        {
            get { return this.itsDownSensor; }
            set { this.itsDownSensor = value; }
        }
        /// <summary>
        /// Gets or sets the up sensor.
        /// </summary>
        public bool UpSensor
        {
            get { return this.itsUpSensor; }
            set { this.itsUpSensor = value; }
        }

        #endregion
    }
}
