using System.ComponentModel;
using System.Runtime;

namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData {
    /// <summary>
    /// event argument for movement check completion event.
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class MovementCheckPositionEventArgument {
        
        /// <summary>
        /// The constructor sets none of these, so each keeps its type's default until assigned. A
        /// reader cannot tell an unset value from an explicitly assigned default.
        /// </summary>
        private MovementCheckType movementCheckType;
        private MotorRun direction;
        private MovementCheckPosition positionForMove;

        /// <summary>
        /// Creates a new instance of the <see cref="Utilities.MaintenanceEventData.MovementCheckPositionEventArgument"/>.
        /// </summary>
        public MovementCheckPositionEventArgument()
		{
            // Only the license is checked here. The properties are plain and raise no change
            // notification.
            LicenseManager.Validate(typeof(MovementCheckPositionEventArgument));
		}

		/// <summary>
		/// gets or sets whether movement check presence or acessor in process. 
		/// </summary>
		public MovementCheckType MovementCheckType
		{
			get
			{
				return this.movementCheckType;
			}
			set
			{
				this.movementCheckType = value;
			}
		}

		/// <summary>
		/// gets or sets whether the movement is bidirectional of forwarding.
		/// </summary>
		public MotorRun Direction
		{
			get
			{
				return this.direction;
			}
			set
			{
				this.direction = value;
			}
		}

		/// <summary>
		/// gets or sets the target position for the movement
		/// </summary>
		public MovementCheckPosition PositionForMove
		{
			get
			{
				return this.positionForMove;
			}
			set
			{
				this.positionForMove = value;
			}
		}
	}
}
