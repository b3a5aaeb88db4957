using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// A class containing sample values. This should bevcome the data source for an <see cref="ElectropherogramPrimitive" /> instance.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class SampleData : ValidationBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SampleData()
        {
            LicenseManager.Validate(typeof(SampleData));
            RfuPointValues = new List<Point>();
            CChannelPointValues = new List<Point>();
            BaselinePointValues = new List<Point>();
            ThresholdPointValues = new List<Point>();
            PeakAreas = new List<PeakArea>();
            ActivePeakId = -1;

            this.PeakReltime0 = Double.NaN;
            this.PeakReltime1 = Double.NaN;
            this.maxRfuPoint = new Point(Double.NaN, Double.NaN);
            this.minRfuPoint = new Point(Double.NaN, Double.NaN);
        }
        #endregion Constructors

        #region PointValues

        /// <summary>
        /// Data points of the electropherogram.
        /// </summary>
        /// <note type="caution">
        /// To avaoid double allocation and CA2227 warnings, we do not provide AddRange functionality for the collection.
        /// Instead the clients should allocate a collection with preset size and provide it to the setter.
        /// </note>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "MB: Setter is necessary for performance reasons.")]
        public IList<Point> RfuPointValues
        {
            get { return this.rfuPointValues; }
            set
            {
                if (this.rfuPointValues != value)
                {
                    this.rfuPointValues = value;
                    OnPropertyChanged("RfuPointValues");
                }
            }
        }

        /// <summary>
        /// Data points of the C channel.
        /// </summary>
        /// <note type="caution">
        /// To avaoid double allocation and CA2227 warnings, we do not provide AddRange functionality for the collection.
        /// Instead the clients should allocate a collection with preset size and provide it to the setter.
        /// </note>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "MB: Setter is necessary for performance reasons.")]
        public IList<Point> CChannelPointValues
        {
            get { return this.cChannelPointValues; }
            set
            {
                if (this.cChannelPointValues != value)
                {
                    this.cChannelPointValues = value;
                    OnPropertyChanged("CChannelPointValues");
                }
            }
        }

        /// <summary>
        /// Data points of the baseline.
        /// </summary>
        /// <note type="caution">
        /// To avaoid double allocation and CA2227 warnings, we do not provide AddRange functionality for the collection.
        /// Instead the clients should allocate a collection with preset size and provide it to the setter.
        /// </note>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "MB: Setter is necessary for performance reasons.")]
        public IList<Point> BaselinePointValues
        {
            get { return this.baselinePointValues; }
            set
            {
                if (this.baselinePointValues != value)
                {
                    this.baselinePointValues = value;
                    OnPropertyChanged("BaselinePointValues");
                }
            }
        }

        /// <summary>
        /// Data points of the threshold.
        /// </summary>
        /// <note type="caution">
        /// To avaoid double allocation and CA2227 warnings, we do not provide AddRange functionality for the collection.
        /// Instead the clients should allocate a collection with preset size and provide it to the setter.
        /// </note>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "MB: Setter is necessary for performance reasons.")]
        public IList<Point> ThresholdPointValues
        {
            get { return this.thresholdPointValues; }
            set
            {
                if (this.thresholdPointValues != value)
                {
                    this.thresholdPointValues = value;
                    OnPropertyChanged("ThresholdPointValues");
                }
            }
        }
        #endregion

        #region PeakAreas

        /// <summary>
        /// Collection of <see cref="PeakArea" />.
        /// </summary>
        /// <note type="caution">
        /// To avaoid double allocation and CA2227 warnings, we do not provide AddRange functionality for the collection.
        /// Instead the clients should allocate a collection with preset size and provide it to the setter.
        /// </note>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "OL: Setter is necessary for performance reasons.")]
        public IList<PeakArea> PeakAreas
        {
            get { return this.peakAreas; }
            set
            {
                if (this.peakAreas != value)
                {
                    this.peakAreas = value;

                    // After collection change, there was no settings for picked peak 
                    ActivePeakId = -1;
                    OnPropertyChanged("PeakAreas");
                }
            }
        }

        /// <summary>
        /// Gets or sets color to highlight superpositioning channels.
        /// </summary>
        public SolidColorBrush SuperpositionColor
        {
            get { return this.superpositionColor; }
            set
            {
                if (this.superpositionColor != value)
                {
                    this.superpositionColor = value;
                    OnPropertyChanged("SuperpositionColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets active peak Id where the precision runner bubble is pointing to.
        /// (-1 means none)
        /// </summary>
        public int ActivePeakId
        {
            get { return this.activePeakId; }
            set
            {
                if (this.activePeakId != value)
                {
                    this.activePeakId = value;
                    OnPropertyChanged("ActivePeakId");
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="PeakArea" /> from the current peak belonging to the particular id.
        /// </summary>
        /// <param name="peakId">ID of the peak.</param>
        /// <returns>Peak for the passed pickId. Null if the peak could not be found.</returns>
        public PeakArea GetPeakAreaByPeakId(int peakId)
        {
            PeakArea peak = null;
            if (PeakAreas != null)
            {
                foreach (PeakArea iPeak in PeakAreas)
                {
                    if (iPeak.Id == peakId)
                    {
                        peak = iPeak;
                        break;
                    }
                }
            }
            return peak;
        }

        #endregion

        /// <summary>
        /// Gets or sets an additional sample identifier.
        /// </summary>
        public string SampleIdentifier
        {
            get { return this.sampleIdentifier; }
            set
            {
                if (this.sampleIdentifier != value)
                {
                    this.sampleIdentifier = value;
                    OnPropertyChanged("SampleIdentifier");
                }
            }
        }

        #region RfuPoints

        /// <summary>
        /// Gets or sets the minum asymptote of RFU values
        /// </summary>
        public Point MinRfuPoint
        {
            get { return this.minRfuPoint; }
            set
            {
                if (this.minRfuPoint != value)
                {
                    this.minRfuPoint = value;
                    WelreviaAssertion.Assert(!double.IsInfinity(value.X), Welrevia.Utility.Resources.Exceptions.ElectropherogramPrimitive_InvalidMinRfuPoint);
                    WelreviaAssertion.Assert(!double.IsInfinity(value.Y), Welrevia.Utility.Resources.Exceptions.ElectropherogramPrimitive_InvalidMinRfuPoint);
                    OnPropertyChanged("MinRfuPoint");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum asymptote of RFU values
        /// </summary>
        public Point MaxRfuPoint
        {
            get { return this.maxRfuPoint; }
            set
            {
                if (this.maxRfuPoint != value)
                {
                    WelreviaAssertion.Assert(!double.IsInfinity(value.X), Welrevia.Utility.Resources.Exceptions.ElectropherogramPrimitive_InvalidMaxRfuPoint);
                    WelreviaAssertion.Assert(!double.IsInfinity(value.Y), Welrevia.Utility.Resources.Exceptions.ElectropherogramPrimitive_InvalidMaxRfuPoint);
                    this.maxRfuPoint = value;
                    OnPropertyChanged("MaxRfuPoint");
                }
            }
        }

        /// <summary>
        /// Gets or sets if the RFU point values are aligned to the peak target times of a size marker
        /// </summary>
        public bool IsRfuPointValuesAligned
        {
            get { return this.isRfuPointValuesAligned; }
            set
            {
                if (this.isRfuPointValuesAligned != value)
                {
                    this.isRfuPointValuesAligned = value;
                    OnPropertyChanged("IsRfuPointValuesAligned");
                }
            }
        }
        #endregion

        #region AlignmentMarkers

        /// <summary>
        /// Gets or sets the end time of the lower alignment marker.
        /// </summary>
        public double PeakReltime0
        {
            get { return this.peakReltime0; }
            set
            {
                if (this.peakReltime0 != value)
                {
                    this.peakReltime0 = value;
                    OnPropertyChanged("PeakReltime0");
                }
            }
        }

        /// <summary>
        /// Gets or sets the end time of the upper alignment marker.
        /// </summary>
        public double PeakReltime1
        {
            get { return this.peakReltime1; }
            set
            {
                if (this.peakReltime1 != value)
                {
                    this.peakReltime1 = value;
                    OnPropertyChanged("PeakReltime1");
                }
            }
        }

        /// <summary>
        /// Gets a value to indicate if the current SampleData instance contains two valid alignment markers.
        /// </summary>
        public bool HasValidAlignmentMarkers
        {
            get
            {
                if (RfuPointValues == null)
                {
                    return false;
                }
                if (Double.IsNaN(this.PeakReltime0) || Double.IsNaN(this.PeakReltime1))
                {
                    return false;
                }
                if (this.PeakReltime0 == this.PeakReltime1)
                {
                    return false;
                }
                if (this.PeakReltime0 > this.PeakReltime1)
                {
                    return false;
                }
                if (RfuPointValues.Count == 0)
                {
                    return false;
                }
                if (this.PeakReltime0 < RfuPointValues.First().X ||
                    this.PeakReltime0 > RfuPointValues.Last().X)
                {
                    return false;
                }
                if (this.PeakReltime1 < RfuPointValues.First().X ||
                    this.PeakReltime1 > RfuPointValues.Last().X)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region PrivateMembers
        private Point maxRfuPoint;
        private Point minRfuPoint;
        private IList<Point> rfuPointValues;
        private IList<Point> cChannelPointValues;
        private IList<Point> baselinePointValues;
        private IList<Point> thresholdPointValues;
        private IList<PeakArea> peakAreas;
        private SolidColorBrush superpositionColor;
        private int activePeakId;
        private string sampleIdentifier;
        private bool isRfuPointValuesAligned;
        private double peakReltime0;
        private double peakReltime1;
        #endregion
    }
}
