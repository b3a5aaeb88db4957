namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// How plate identifiers are generated.
    /// </summary>
    [Serializable]
    public class SettingsPlateIdGeneration : ModelBase
    {
        private bool automaticallyPlateIdGeneration;
        private bool useCartridgeId;
        private bool useDate;
        private PlateIdUniquenessAddon plateIdUniquenessAddon;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsPlateIdGeneration"/> class.
        /// </summary>
        public SettingsPlateIdGeneration()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether plate identifiers are generated automatically.
        /// </summary>
        public bool AutomaticallyPlateIdGeneration
        {
            get { return this.automaticallyPlateIdGeneration; }

            set
            {
                if (this.automaticallyPlateIdGeneration != value)
                {
                    this.automaticallyPlateIdGeneration = value;
                    this.OnPropertyChanged("AutomaticallyPlateIdGeneration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the generated identifier contains the cartridge identifier.
        /// </summary>
        public bool UseCartridgeId
        {
            get { return this.useCartridgeId; }

            set
            {
                if (this.useCartridgeId != value)
                {
                    this.useCartridgeId = value;
                    this.OnPropertyChanged("UseCartridgeId");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the generated identifier contains the date.
        /// </summary>
        public bool UseDate
        {
            get { return this.useDate; }

            set
            {
                if (this.useDate != value)
                {
                    this.useDate = value;
                    this.OnPropertyChanged("UseDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets what makes a generated identifier unique.
        /// </summary>
        public PlateIdUniquenessAddon PlateIdUniquenessAddon
        {
            get { return this.plateIdUniquenessAddon; }

            set
            {
                if (this.plateIdUniquenessAddon != value)
                {
                    this.plateIdUniquenessAddon = value;
                    this.OnPropertyChanged("PlateIdUniquenessAddon");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="SettingsPlateIdGeneration"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public SettingsPlateIdGeneration DeepClone()
        {
            return (SettingsPlateIdGeneration)this.Clone();
        }
    }
}
