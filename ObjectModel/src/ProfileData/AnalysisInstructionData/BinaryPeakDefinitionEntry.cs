namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
	using System;
	using System.Xml.Serialization;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Welrevia.ObjectModel.BaseClasses;
	using Welrevia.ObjectModel.Resources;

	/// <summary>
	/// Base class for a binary peak definition.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(BinaryPeakDefinitionReltimeEntry))]
	[XmlInclude(typeof(BinaryPeakDefinitionSizeEntry))]
	public abstract class BinaryPeakDefinitionEntry : ModelBase
	{
		/// <summary>
		/// The XmlInclude attributes let XmlSerializer handle the derived entries through this
		/// abstract type. A new subtype needs its own attribute.
		/// </summary>
		private string name;
		/// <summary>
		/// The 0..100 inclusive range is checked only by validation. The setter stores any value.
		/// </summary>
		private double tolerance;


		/// <summary>
		/// Prevents a default instance of the <see cref="BinaryPeakDefinitionEntry"/> class from being created.
		/// </summary>
		protected BinaryPeakDefinitionEntry()
		{
		}


		/// <summary>
		/// Gets or sets the name of the peak definition.
		/// </summary>
		/// <value>
		/// The name of the peak definition.
		/// </value>
		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				if (this.name != value)
				{
					this.name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Gets or sets the tolerance of the peak definition.
		/// </summary>
		/// <value>
		/// The tolerance of the peak definition.
		/// </value>
		[RangeValidator(0.0, RangeBoundaryType.Inclusive, 100.0, RangeBoundaryType.Inclusive, MessageTemplateResourceType = typeof(Messages), MessageTemplateResourceName = "Global_Tolerance")]
		public double Tolerance
		{
			get
			{
				return this.tolerance;
			}

			set
			{
				// Exact double comparison. NaN never equals itself, so assigning NaN raises the
				// event every time.
				if (this.tolerance != value)
				{
					this.tolerance = value;
					this.OnPropertyChanged("Tolerance");
				}
			}
		}


		/// <summary>
		/// Deep cloning this instance.
		/// </summary>
		/// <returns>Cloned instance.</returns>
		public virtual BinaryPeakDefinitionEntry DeepClone()
		{
			return (BinaryPeakDefinitionEntry)this.Clone();
		}
	}
}
