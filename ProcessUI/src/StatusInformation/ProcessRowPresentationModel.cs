namespace Welrevia.ProcessUI.StatusInformation
{
	using Welrevia.ObjectModel.Models.Utilities;
	using Welrevia.Utility.BaseClasses;
	using Welrevia.Utility.Collections;

	/// <summary>
	/// Presentation Model for a physical row of the plate
	/// </summary>
	public class ProcessRowPresentationModel : PropertyChangedBase
	{
		private readonly WelreviaObservableList<ProcessSamplePresentationModel> _positions = new WelreviaObservableList<ProcessSamplePresentationModel>();
		private RowId _rowIdentifier;
		private bool _isCurrentlyActive;
		private bool _isCurrentlyProcessed;
		private bool _isProcessedInThisRun;

		/// <summary>
		/// Gets the samples of the row.
		/// </summary>
		public WelreviaObservableList<ProcessSamplePresentationModel> Positions
		{
			get { return _positions; }
		}

		/// <summary>
		/// Gets or sets the row.
		/// </summary>
		public RowId RowIdentifier
		{
			get
			{
				return _rowIdentifier;
			}
			set
			{
				if (_rowIdentifier != value)
				{
					_rowIdentifier = value;
					OnPropertyChanged("RowIdentifier");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the row is measured by the current run.
		/// </summary>
		public bool IsCurrentlyActive
		{
			get
			{
				return _isCurrentlyActive;
			}
			set
			{
				if (_isCurrentlyActive != value)
				{
					_isCurrentlyActive = value;
					OnPropertyChanged("IsCurrentlyActive");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the current action takes place at the row.
		/// </summary>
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

		/// <summary>
		/// Gets or sets a value indicating whether the row is measured in the current repetition of the run profile.
		/// </summary>
		public bool IsProcessedInThisRun
		{
			get
			{
				return _isProcessedInThisRun;
			}
			set
			{
				if (_isProcessedInThisRun != value)
				{
					_isProcessedInThisRun = value;
					OnPropertyChanged("IsProcessedInThisRun");
				}
			}
		}
	}
}
