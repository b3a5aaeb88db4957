namespace Welrevia.ObjectModel.Models.Environment
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Welrevia.ObjectModel.BaseClasses;
	using Welrevia.ObjectModel.Models.Utilities;
	using Welrevia.ObjectModel.Resources;

	/// <summary>
	/// Class containing all descriptors of a cartridge.
	/// </summary>
	[Serializable]
	public class CartridgeType : ElectronicRecord
	{
		#region Constants

		/// <summary>
		///  Gets the key name of the run mode type descriptor in the database.
		/// </summary>
		public const string RunModeTypeKey = "RunModeType";

		#endregion constants

		private int lifetime;
		private string shortcut;
		private RunMode runMode;
		private string calibrationProfileName;


		/// <summary>
		/// Initializes a new instance of the <see cref="CartridgeType" /> class.
		/// </summary>
		public CartridgeType()
		{
		}


		/// <summary>
		/// Gets or sets the lifetime in minutes.
		/// </summary>
		/// <value>
		/// The lifetime in minutes must not be negative.
		/// </value>
		[RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Exclusive, MessageTemplateResourceType = typeof(Messages), MessageTemplateResourceName = "Environment_LifeTime")]
		public int Lifetime
		{
			get
			{
				return this.lifetime;
			}

			set
			{
				if (this.lifetime != value)
				{
					this.lifetime = value;
					this.OnPropertyChanged("Lifetime");
				}
			}
		}

		/// <summary>
		/// Gets or sets the cartridge shortcut, a cipher to be displayed in the UI.
		/// </summary>
		/// <value>
		/// The cartridge shortcut.
		/// </value>
		public string Shortcut
		{
			get
			{
				return this.shortcut;
			}

			set
			{
				if (this.shortcut != value)
				{
					this.shortcut = value;
					this.OnPropertyChanged("Shortcut");
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="RunMode" />, whether it is fragment analysis or pre run conditioning or gel quality control.
		/// </summary>
		/// <value>
		/// The run mode type.
		/// </value>
		public RunMode RunMode
		{
			get
			{
				return this.runMode;
			}

			set
			{
				if (this.runMode != value)
				{
					this.runMode = value;
					this.OnPropertyChanged("RunMode");
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the calibration profile, <see cref="Instrument.CalibrationProfile" />.
		/// </summary>
		/// <value>
		/// The name of the calibration profile.
		/// </value>
		public string CalibrationProfileName
		{
			get
			{
				return this.calibrationProfileName;
			}

			set
			{
				if (this.calibrationProfileName != value)
				{
					this.calibrationProfileName = value;
					this.OnPropertyChanged("CalibrationProfileName");
				}
			}
		}


		/// <summary>
		/// Deep cloning this instance.
		/// </summary>
		/// <returns>Cloned instance.</returns>
		public CartridgeType DeepClone()
		{
			return (CartridgeType)this.Clone();
		}

		/// <summary>
		/// Gets the descriptor for this electronic record.
		/// </summary>
		/// <returns>
		/// The descriptor as <see cref="DescriptorEntry" /> collection.
		/// </returns>
		public override EntityDescriptor GetDescriptor()
		{
			this.Ivd = true;
			EntityDescriptor entityDescriptor = base.GetDescriptor();
			DescriptorEntry entry = new DescriptorEntry();
			entry.DescriptorKey = RunModeTypeKey;
			entry.DescriptorValue = this.RunMode.ToString();
			entityDescriptor.LogicalKeys.Add(entry);
			return entityDescriptor;
		}
	}
}
