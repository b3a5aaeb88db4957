/*
 * Holds four display settings for the gel image view: a representation type, two bar-coloring
 * flags and a peak label type. Each setter writes its field and raises a property-changed
 * notification named after the property only when the new value differs, so listeners see only
 * real changes. The class adds no validation of its own, and DeepClone returns the base Clone
 * result cast back to this type.
 */
namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;

    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// Contains the settings for the gel image visualization.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class SettingsVisualization : ModelBase
    {
        #region Members

        private GelImageRepresentationType representationType;
        /// <summary>
        /// Both coloring flags start false until set or deserialized.
        /// </summary>
        private bool barColoringNonMarkerPeaks;
        private bool barColoringMarkerPeaks;
        private PeakLabelType peakLabelType;

        #endregion Members

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsVisualization"/> class.
        /// </summary>
        public SettingsVisualization()
        {
        }

        public GelImageRepresentationType RepresentationType
        {
            get
            {
                return representationType;
            }

            set
            {
                if (this.representationType != value)
                {
                    this.representationType = value;
                    // The string passed must match the property name exactly, or listeners
                    // watching RepresentationType will not see the change; the same holds for the
                    // other three setters.
                    OnPropertyChanged("RepresentationType");
                }
            }
        }

        public bool BarColoringNonMarkerPeaks
        {
            get
            {
                return barColoringNonMarkerPeaks;
            }

            set
            {
                if (this.barColoringNonMarkerPeaks != value)
                {
                    this.barColoringNonMarkerPeaks = value;
                    OnPropertyChanged("BarColoringNonMarkerPeaks");
                }
            }
        }

        public bool BarColoringMarkerPeaks
        {
            get
            {
                return barColoringMarkerPeaks;
            }

            set
            {
                if (this.barColoringMarkerPeaks != value)
                {
                    this.barColoringMarkerPeaks = value;
                    OnPropertyChanged("BarColoringMarkerPeaks");
                }
            }
        }

        public PeakLabelType PeakLabelType
        {
            get
            {
                return this.peakLabelType;
            }

            set
            {
                if (this.peakLabelType != value)
                {
                    this.peakLabelType = value;
                    OnPropertyChanged("PeakLabelType");
                }
            }
        }

        /// <summary>
        /// Callers get a typed copy without casting; the copy depth is whatever the base Clone
        /// provides.
        /// </summary>
        public SettingsVisualization DeepClone()
        {
            return (SettingsVisualization)Clone();
        }
    }
}
