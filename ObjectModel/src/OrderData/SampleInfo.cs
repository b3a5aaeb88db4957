namespace Welrevia.ObjectModel.Models.OrderData
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Welrevia.ObjectModel.BaseClasses;
	using Welrevia.ObjectModel.Resources;

	/// <summary>
	/// Sample information.
	/// </summary>
	[Serializable]
	public class SampleInfo : ModelBase
	{
		private string infoText;
		private bool isMarker;
		private string sizeMarkerName;


		/// <summary>
		/// Initializes a new instance of the <see cref="SampleInfo" /> class.
		/// </summary>
		public SampleInfo()
		{
			// Starts empty rather than null, which the 0..30 length check accepts. SizeMarkerName,
			// by contrast, starts null.
			this.infoText = string.Empty;
		}


		/// <summary>
		/// Gets or sets the info text truncated to <see cref="Constants.MaxInfoTextLength" />.
		/// </summary>
		/// <value>
		/// The info text.
		/// </value>
		[StringLengthValidator(0, 30, MessageTemplateResourceType = typeof(Messages), MessageTemplateResourceName = "SampleInfo_InfoTextLength")]
		public string InfoText
		{
			get
			{
				return this.infoText;
			}

			set
			{
				// String != compares contents, so assigning an equal string raises no change
				// event.
				if (value != this.infoText)
				{
					this.infoText = value;
					this.OnPropertyChanged("InfoText");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is a marker or not.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is a marker; otherwise, <c>false</c>.
		/// </value>
		public bool IsMarker
		{
			get
			{
				return this.isMarker;
			}

			set
			{
				if (value != this.isMarker)
				{
					this.isMarker = value;
					// Setting true keeps any existing name. Setting false clears it through the
					// property, so a SizeMarkerName change fires before the IsMarker change.
					if (!this.isMarker)
					{
						this.SizeMarkerName = null;
					}

					this.OnPropertyChanged("IsMarker");
				}
			}
		}

		/// <summary>
		/// Gets or sets the size marker name.
		/// </summary>
		/// <value>
		/// The size marker name.
		/// </value>
		public string SizeMarkerName
		{
			get
			{
				return this.sizeMarkerName;
			}

			set
			{
				if (this.sizeMarkerName != value)
				{
					this.sizeMarkerName = value;
					this.OnPropertyChanged("SizeMarkerName");
				}
			}
		}


		/// <summary>
		/// Deep cloning this instance.
		/// </summary>
		/// <returns>Cloned instance.</returns>
		public SampleInfo DeepClone()
		{
			return (SampleInfo)this.Clone();
		}
	}
}
