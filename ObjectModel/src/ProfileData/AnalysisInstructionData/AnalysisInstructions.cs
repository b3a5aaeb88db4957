namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Validation;
	using Welrevia.ObjectModel.BaseClasses;

	/// <summary>
	/// Class holding analysis instruction informations used in <see cref="GetExportedData"/> and <see cref="Analyze(Welrevia.ObjectModel.Models.ResultData.RunSample)"/>.
	/// </summary>
	[Serializable]
	public class AnalysisInstructions : ModelBase
	{
		private AnalysisProfile analysisProfile;
		private MarkerProfile markerProfile;


		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisInstructions"/> class.
		/// </summary>
		public AnalysisInstructions()
		{
		}


		/// <summary>
		/// Gets or sets the <see cref="AnalysisProfile" />.
		/// </summary>
		/// <value>
		/// The analysis profile.
		/// </value>
		public AnalysisProfile AnalysisProfile
		{
			get
			{
				return this.analysisProfile;
			}

			set
			{
				// Only a value that differs under != raises the change event.
				if (this.analysisProfile != value)
				{
					this.analysisProfile = value;
					this.OnPropertyChanged("AnalysisProfile");
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="MarkerProfile" />.
		/// </summary>
		/// <value>
		/// The marker profile.
		/// </value>
		public MarkerProfile MarkerProfile
		{
			get
			{
				return this.markerProfile;
			}

			set
			{
				if (this.markerProfile != value)
				{
					this.markerProfile = value;
					this.OnPropertyChanged("MarkerProfile");
				}
			}
		}


		/// <summary>
		/// Deep cloning this instance.
		/// </summary>
		/// <returns>Cloned instance.</returns>
		public virtual AnalysisInstructions DeepClone()
		{
			return (AnalysisInstructions)this.Clone();
		}

		/// <summary>
		/// Marks this instance as invalid if the validation results do not pass.
		/// </summary>
		/// <param name="results">The results.</param>
		protected override void ComplexValidation(ValidationResults results)
		{
			// Base results are added first, ahead of the nested profile results.
			base.ComplexValidation(results);
			// A missing profile is skipped, not reported, so null profiles never fail validation
			// here.
			if (this.AnalysisProfile != null)
			{
				// Nested profile results are merged into this result set, so one Validate call
				// reports errors from the whole tree.
				results.AddAllResults(this.AnalysisProfile.Validate());
			}

			if (this.MarkerProfile != null)
			{
				results.AddAllResults(this.MarkerProfile.Validate());
			}
		}
	}
}
