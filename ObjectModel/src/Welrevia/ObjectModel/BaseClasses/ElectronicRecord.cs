namespace Welrevia.ObjectModel.BaseClasses
{
	using System;
	using System.Globalization;
	using Welrevia.ObjectModel.Resources;
	using Welrevia.Utility.Exceptions;
	using Welrevia.Utility.Internationalization;

	/// <summary>
	/// Base class for an electronic record.
	/// </summary>
	[Serializable]
	public abstract class ElectronicRecord : ModelBase, IPersistable
	{
		#region Constants

		/// <summary>
		/// Name of an electronic record.
		/// </summary>
		public const string NameKey = "Name";

		/// <summary>
		/// Last date this electronic record has been modified.
		/// </summary>
		public const string ModificationDateKey = "ModificationDate";

		/// <summary>
		/// The creation date of the electronic record.
		/// </summary>
		public const string CreationDateKey = "CreationDate";

		/// <summary>
		/// Whether this electronic record is In-vitro Diagnostic or not..
		/// </summary>
		public const string IvdKey = "IVD";

		/// <summary>
		/// Whether this electronic record is a RALSATRA record or not..
		/// </summary>
		public const string RalsatraKey = "Ralsatra";

		#endregion Constants


		private DateTime lastChange;
		private string version;
		private string name;
		private bool ivd;
		private bool ralsatra;
		private DateTime creationDate;
		private string userId;
		private string comment;


		/// <summary>
		/// Prevents a default instance of the <see cref="ElectronicRecord"/> class from being created.
		/// </summary>
		protected ElectronicRecord()
		{
		}


		/// <summary>
		/// Gets or sets the last change date of this electronic record.
		/// </summary>
		/// <value>
		/// The last change date of this electronic record.
		/// </value>
		public DateTime LastChange
		{
			get
			{
				return this.lastChange;
			}

			set
			{
				if (this.lastChange != value)
				{
					this.lastChange = value;
					this.OnPropertyChanged("LastChange");
				}
			}
		}

		/// <summary>
        /// Gets or sets the version of this entity.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
		public string Version
		{
			get
			{
				return this.version;
			}

			set
			{
				if (this.version != value)
				{
					this.version = value;
					this.OnPropertyChanged("Version");
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of this electronic record.
		/// </summary>
		/// <value>
		/// The name of this electronic record.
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
		/// Gets or sets a value indicating whether this electronic record is an In-vitro Diagnostic or not.
		/// </summary>
		/// <value>
		///	<c>true</c> if this electronic record is an In-vitro Diagnostic; otherwise, <c>false</c>.
		/// </value>
		public bool Ivd
		{
			get
			{
				return this.ivd;
			}

			set
			{
				if (this.ivd != value)
				{
					this.ivd = value;
					this.OnPropertyChanged("Ivd");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this electronic record is a RALSATRA record or not.
		/// </summary>
		/// <value>
		///	<c>true</c> if this record is a RALSATRA record; otherwise, <c>false</c>.
		/// </value>
		public bool Ralsatra
		{
			get
			{
				return this.ralsatra;
			}

			set
			{
				if (this.ralsatra != value)
				{
					this.ralsatra = value;
					this.OnPropertyChanged("Ralsatra");
				}
			}
		}

		/// <summary>
		/// Gets or sets the creation date.
		/// </summary>
		/// <value>
		///	The creation date.
		/// </value>
		public DateTime CreationDate
		{
			get
			{
				return this.creationDate;
			}

			set
			{
				if (this.creationDate != value)
				{
					this.creationDate = value;
					this.OnPropertyChanged("CreationDate");
				}
			}
		}

		/// <summary>
		/// Gets or sets the user ID.
		/// </summary>
		/// <value>
		/// The user ID.
		/// </value>
		public string UserId
		{
			get
			{
				return this.userId;
			}

			set
			{
				if (this.userId != value)
				{
					this.userId = value;
					this.OnPropertyChanged("UserId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the single completion pass/block comment.
		/// </summary>
		/// <value>
		/// The single completion pass/block comment.
		/// </value>
		public string Comment
		{
			get
			{
				return this.comment;
			}

			set
			{
				if (this.comment != value)
				{
					this.comment = value;
					this.OnPropertyChanged("Comment");
				}
			}
		}


		/// <summary>
		/// Converts the specified string into a <see cref="DateTime"/> construct.
		/// </summary>
		/// <param name="dateTimeText">The date time in descriptor format.</param>
		/// <returns>
		/// The converted <see cref="DateTime" />
		/// </returns>
		/// <exception cref="WelreviaParseException">
		/// if the specified <paramref name="dateTimeText" /> was null, empty or not in descriptor format.
		/// </exception>
		public static DateTime ParseDescriptorDateTime(string dateTimeText)
		{
			DateTime parsedDateTime = DateTime.MinValue;
			if (string.IsNullOrEmpty(dateTimeText) || !DateTime.TryParseExact(dateTimeText, "yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDateTime))
			{
				throw new WelreviaParseException(StringFormatter.Format(Messages.ElectronicRecord_InvalidDateTimeString, dateTimeText ?? string.Empty));
			}

			return parsedDateTime;
		}


		/// <summary>
		/// Gets the descriptor for this electronic record.
		/// </summary>
		/// <returns>The descriptor as <see cref="DescriptorEntry" /> collection.</returns>
		public virtual EntityDescriptor GetDescriptor()
		{
			EntityDescriptor entityDescriptor = new EntityDescriptor();
			DescriptorEntry entry = new DescriptorEntry();
			entry.DescriptorKey = NameKey;
			entry.DescriptorValue = this.Name;
			entityDescriptor.LogicalKeys.Add(entry);
			entry = new DescriptorEntry();
			entry.DescriptorKey = ModificationDateKey;
            entry.DescriptorValue = this.LastChange.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture);
			entityDescriptor.LogicalKeys.Add(entry);
			entry = new DescriptorEntry();
			entry.DescriptorKey = CreationDateKey;
			entry.DescriptorValue = this.CreationDate.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture);
			entityDescriptor.LogicalKeys.Add(entry);
			entry = new DescriptorEntry();
			entry.DescriptorKey = IvdKey;
			entry.DescriptorValue = this.Ivd.ToString();
			entityDescriptor.LogicalKeys.Add(entry);
			entry = new DescriptorEntry();
			entry.DescriptorKey = RalsatraKey;
			entry.DescriptorValue = this.Ralsatra.ToString();
			entityDescriptor.LogicalKeys.Add(entry);
			return entityDescriptor;
		}
	}
}
