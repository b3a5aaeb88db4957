namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
	using System;
	using System.Xml.Serialization;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Welrevia.ObjectModel.Resources;

	/// <summary>
	/// The <see cref="BinaryPeakDefinitionReltimeEntry"/> allows to set parameters for a data point in the <see cref="BinaryPeakDefinition" />
	/// based on the peak's relative time (RT).
	/// </summary>
	[Serializable]
	public class BinaryPeakDefinitionReltimeEntry : BinaryPeakDefinitionEntry
	{
		/// <summary>
		/// Defaults to 0.0, which lies inside the valid 0..1 range.
		/// </summary>
		private double relTime;


		/// <summary>
		/// Initializes a new instance of the <see cref="BinaryPeakDefinitionReltimeEntry"/> class.
		/// </summary>
		public BinaryPeakDefinitionReltimeEntry()
		{
		}


		/// <summary>
		/// Gets or sets the relative time (RT).
		/// </summary>
		/// <value>
		/// The relative time (RT).
		/// </value>
		[RangeValidator(0.0, RangeBoundaryType.Inclusive, 1.0, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Messages), MessageTemplateResourceName = "Global_RelTime")]
		public double Reltime
		{
			get
			{
				return this.relTime;
			}

			set
			{
				// Values outside 0..1 are stored as given. Only validation reports them.
				if (this.relTime != value)
				{
					this.relTime = value;
					this.OnPropertyChanged("Reltime");
				}
			}
		}
	}
}
