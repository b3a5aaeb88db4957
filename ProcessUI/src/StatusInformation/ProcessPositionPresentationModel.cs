namespace Welrevia.ProcessUI.StatusInformation
{
	using Welrevia.ObjectModel.Models.Utilities;
	using Welrevia.Utility.BaseClasses;

	/// <summary>
	/// Presentation Model for Sample Position
	/// </summary>
	public class ProcessPositionPresentationModel : PropertyChangedBase
	{
		private bool _isActivated;
		private bool _isCurrentlyProcessed;
		private readonly Position _position;

	    /// <summary>
		/// Initializes a new instance of the ProcessPositionPresentationModel class.
		/// </summary>
		/// <param name="position">The position.</param>
		public ProcessPositionPresentationModel(Position position)
		{
		    // No null check is made; ThePosition returns whatever was passed here.
		    _position = position;
		}

        /// <summary>
        /// Gets the position.
        /// </summary>
        public Position ThePosition
        {
            get { return _position; }
        }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is activated.
		/// </summary>
		/// <value><c>true</c> if this instance is activated; otherwise, <c>false</c>.</value>
		public bool IsActivated
		{
			get
			{
				return _isActivated;
			}
			set
			{
				// Raises the change notification only when the value actually differs, so
				// assigning the same value again notifies nobody.
				if (_isActivated != value)
				{
					_isActivated = value;
					// The name string must match the property name exactly; renaming the property
					// without updating it would notify under the old name.
					OnPropertyChanged("IsActivated");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is currently processed.
		/// </summary>
		/// <value><c>true</c> if this instance is currently processed; otherwise, <c>false</c>.</value>
		public bool IsCurrentlyProcessed
		{
			get
			{
				return _isCurrentlyProcessed;
			}
			set
			{
				if (_isCurrentlyProcessed != value)
				{
					_isCurrentlyProcessed = value;
					OnPropertyChanged("IsCurrentlyProcessed");
				}
			}
		}
	}
}
