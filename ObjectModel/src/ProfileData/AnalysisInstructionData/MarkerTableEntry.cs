namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// One entry of a marker table: a fragment size and its concentration.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ReferenceMarkerTableEntry))]
    public class MarkerTableEntry : ModelBase
    {
        private int size;
        private double concentration;
        private bool isAlignmentMarkerEntry;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarkerTableEntry"/> class.
        /// </summary>
        public MarkerTableEntry()
        {
        }

        /// <summary>
        /// Gets or sets the fragment size.
        /// </summary>
        public int Size
        {
            get { return this.size; }

            set
            {
                if (this.size != value)
                {
                    this.size = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Gets or sets the concentration.
        /// </summary>
        public double Concentration
        {
            get { return this.concentration; }

            set
            {
                if (this.concentration != value)
                {
                    this.concentration = value;
                    this.OnPropertyChanged("Concentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the entry is a peak of the alignment marker.
        /// </summary>
        public bool IsAlignmentMarkerEntry
        {
            get { return this.isAlignmentMarkerEntry; }

            set
            {
                if (this.isAlignmentMarkerEntry != value)
                {
                    this.isAlignmentMarkerEntry = value;
                    this.OnPropertyChanged("IsAlignmentMarkerEntry");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="MarkerTableEntry"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public MarkerTableEntry DeepClone()
        {
            return (MarkerTableEntry)this.Clone();
        }
    }
}
