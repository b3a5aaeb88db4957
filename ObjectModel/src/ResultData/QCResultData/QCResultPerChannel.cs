/*
 * Records the QC measurements of one signal channel: raw count, signal-to-noise ratio, signal
 * height and a cartridge-dependent current value, with pass flags for three of them. Each setter
 * compares the new value with the stored one and calls OnPropertyChanged with the property name
 * only when they differ, so repeating an assignment raises no event. The abstract base is
 * serialized through its XmlInclude list of instrument and DNA/RNA cartridge subtypes, and
 * DeepClone delegates to the inherited Clone.
 */
using System;
using System.Xml.Serialization;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ResultData.QCResultData;
using Welrevia.ObjectModel.Resources;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// This class represents the QC resutls of one signal channel. The acutal values in this
    /// instance are observed in the Channel's entire measurement data space.
    /// </summary>
    [Serializable]
    [XmlInclude( typeof( QCResultInstrumentPerChannel ) )]
    [XmlInclude( typeof( QCResultCartridgeDnaPerChannel ) )]
    [XmlInclude( typeof( QCResultCartridgeRnaPerChannel ) )]
    public abstract class QCResultPerChannel : ModelBase
    {
        #region members
        private ColumnId channelId;
        private int rawCount;
        /// <summary>
        /// Pass flags are stored apart from their measured values and nothing here derives them, so
        /// callers must set each flag themselves.
        /// </summary>
        private bool rawCountPassed;
        /// <summary>
        /// Unlike the other measurements, the signal-to-noise ratio has no pass flag.
        /// </summary>
        private double signalToNoiseRatio;
        private double signalHeight;
        /// <summary>
        /// Held as a long, while the other measurements are int or double.
        /// </summary>
        private long cartridgeDependentCurrentValue;
        private bool signalHeightPassed;
        private bool cartridgeDependentCurrentValuePassed;

        #endregion

        #region constructors

        /// <summary>
        /// Protected default constructor for serialization.
        /// </summary>
        protected QCResultPerChannel()
        {
        }

        #endregion

        #region properties

        public ColumnId ChannelId
        {
            get { return this.channelId; }
            set
            {
                if (this.channelId != value)
                {
                    this.channelId = value;
                    OnPropertyChanged("ChannelId");
                }
            }
        }

        public double SignalToNoiseRatio
        {
            get { return this.signalToNoiseRatio; }
            set
            {
                // Comparing doubles with != means NaN never equals itself, so assigning NaN while
                // NaN is stored still raises a change notification.
                if (this.signalToNoiseRatio != value)
                {
                    this.signalToNoiseRatio = value;
                    OnPropertyChanged("SignalToNoiseRatio");
                }
            }
        }

        /// <summary>
        /// Valid values run from 0 through Int32.MaxValue inclusive, so only negative counts fail,
        /// with the QCResultData_RawCount message. The setter still accepts a negative value; the
        /// range is checked only when the object is validated.
        /// </summary>
        [RangeValidator( 0, RangeBoundaryType.Inclusive, System.Int32.MaxValue, RangeBoundaryType.Inclusive,
            MessageTemplateResourceType = typeof( Messages ), MessageTemplateResourceName = "QCResultData_RawCount" )]
        public int RawCount
        {
            get
            { return this.rawCount; }
            set
            {
                if (this.rawCount != value)
                {
                    this.rawCount = value;
                    OnPropertyChanged("RawCount");
                }
            }
        }

        public bool RawCountPassed
        {
            get
            { return this.rawCountPassed; }
            set
            {
                if (this.rawCountPassed != value)
                {
                    this.rawCountPassed = value;
                    OnPropertyChanged("RawCountPassed");
                }
            }
        }

        public double SignalHeight
        {
            get
            { return this.signalHeight; }
            set
            {
                if (this.signalHeight != value)
                {
                    this.signalHeight = value;
                    OnPropertyChanged("SignalHeight");
                }
            }
        }

        public long CartridgeDependentCurrentValue
        {
            get { return this.cartridgeDependentCurrentValue; }
            set
            {
                if (this.cartridgeDependentCurrentValue != value)
                {
                    this.cartridgeDependentCurrentValue = value;
                    OnPropertyChanged("CartridgeDependentCurrentValue");
                }
            }
        }

        public bool SignalHeightPassed
        {
            get
            { return this.signalHeightPassed; }

            set
            {
                if (this.signalHeightPassed != value)
                {
                    this.signalHeightPassed = value;
                    OnPropertyChanged("SignalHeightPassed");
                }
            }
        }

        public bool CartridgeDependentCurrentValuePassed
        {
            get { return this.cartridgeDependentCurrentValuePassed; }

            set
            {
                if (this.cartridgeDependentCurrentValuePassed != value)
                {
                    this.cartridgeDependentCurrentValuePassed = value;
                    OnPropertyChanged("CartridgeDependentCurrentValuePassed");
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Create a deep copy of the object.
        /// </summary>
        /// <returns></returns>
        public QCResultPerChannel DeepClone()
        {
            // The cast throws InvalidCastException unless Clone returns a QCResultPerChannel; the
            // inherited Clone decides how deep the copy is.
            return (QCResultPerChannel)this.Clone();
        }
        #endregion
    }
}
