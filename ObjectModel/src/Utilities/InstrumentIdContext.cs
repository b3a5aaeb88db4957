namespace Welrevia.ObjectModel.Models.Utilities
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Welrevia.ObjectModel.BaseClasses;
	using Welrevia.ObjectModel.Resources;

	/// <summary>
	/// Instrument ID context.
	/// </summary>
	[Serializable]
	[HasSelfValidation]
	public class InstrumentIdContext : ModelBase
	{
		private string instrumentId;


		/// <summary>
		/// Initializes a new instance of the <see cref="InstrumentIdContext" /> class.
		/// </summary>
		public InstrumentIdContext()
		{
			// Starts empty, so the 1..14 length check fails until an id is assigned.
			this.instrumentId = string.Empty;
		}


		/// <summary>
		/// Gets or sets the instrument identifier.
		/// </summary>
		/// <value>
		/// The instrument identifier.
		/// </value>
		[StringLengthValidator(1, 14, MessageTemplateResourceType = typeof(Messages), MessageTemplateResourceName = "InstrumentIdContext_InvalidInstrumentId")]
		public string InstrumentId
		{
			get
			{
				return this.instrumentId;
			}

			set
			{
				// Ordinal comparison is case-sensitive and culture-independent, so "abc" to "ABC"
				// counts as a change. Two nulls compare equal.
				if (string.CompareOrdinal(this.instrumentId, value) != 0)
				{
					this.instrumentId = value;
					this.OnPropertyChanged("InstrumentId");
				}
			}
		}


		/// <summary>
		/// Deep cloning this instance.
		/// </summary>
		/// <returns>Cloned instance.</returns>
		public InstrumentIdContext DeepClone()
		{
			return (InstrumentIdContext)this.Clone();
		}
	}
}
