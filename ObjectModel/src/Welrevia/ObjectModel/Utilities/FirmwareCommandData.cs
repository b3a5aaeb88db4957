namespace Welrevia.ObjectModel.Utilities
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// A parameter of a firmware command.
    /// </summary>
    [Serializable]
    public class FirmwareCommandData : ModelBase
    {
        private DataType dataType;
        private Necessity necessity;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareCommandData"/> class.
        /// </summary>
        public FirmwareCommandData()
        {
        }

        /// <summary>
        /// Gets or sets the data type of the parameter.
        /// </summary>
        public DataType DataType
        {
            get { return this.dataType; }

            set
            {
                if (this.dataType != value)
                {
                    this.dataType = value;
                    this.OnPropertyChanged("DataType");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the parameter is required.
        /// </summary>
        public Necessity Necessity
        {
            get { return this.necessity; }

            set
            {
                if (this.necessity != value)
                {
                    this.necessity = value;
                    this.OnPropertyChanged("Necessity");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="FirmwareCommandData"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public FirmwareCommandData DeepClone()
        {
            return (FirmwareCommandData)this.Clone();
        }
    }
}
