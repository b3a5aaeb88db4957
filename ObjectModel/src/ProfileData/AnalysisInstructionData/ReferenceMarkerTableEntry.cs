namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// One entry of a reference marker table: a marker entry with the relative time and the normalized area
    /// that a marker run measured.
    /// </summary>
    [Serializable]
    public class ReferenceMarkerTableEntry : MarkerTableEntry
    {
        private double relTime;
        private double normArea;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceMarkerTableEntry"/> class.
        /// </summary>
        public ReferenceMarkerTableEntry()
        {
        }

        /// <summary>
        /// Gets or sets the relative time.
        /// </summary>
        public double RelTime
        {
            get { return this.relTime; }

            set
            {
                if (this.relTime != value)
                {
                    this.relTime = value;
                    this.OnPropertyChanged("RelTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the normalized area.
        /// </summary>
        public double NormArea
        {
            get { return this.normArea; }

            set
            {
                if (this.normArea != value)
                {
                    this.normArea = value;
                    this.OnPropertyChanged("NormArea");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReferenceMarkerTableEntry"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public new ReferenceMarkerTableEntry DeepClone()
        {
            return (ReferenceMarkerTableEntry)this.Clone();
        }
    }
}
