#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Utilities;
using Welrevia.Utility.Collections;
using WindowLength = Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.WindowLength;

#endregion

namespace Welrevia.ObjectModel.Models.SystemSettings
{
    /// <summary>
    /// Holds the system-wide defaults and limits as one persistable entity. Every setter follows
    /// the same rule: the field is written and PropertyChanged is raised only when the new value
    /// differs from the stored one, so assigning the current value again is silent. No setter
    /// checks ranges, signs or relations between properties, so zero, negative or reversed values
    /// are stored as given.
    /// </summary>
    [Serializable]
    public class SystemConstants : ModelBase, IPersistable
    {
        #region Constants

        /// <summary>
        /// These folder constants are relative names, not absolute paths. The code that combines
        /// them with a root decides where they end up.
        /// </summary>
        public const string DefaultDataExport = @"Export";
        public const string DefaultReport = @"Report";
        public const string DefaultReport1Path = @"Report1";
        public const string DefaultReport2Path = @"Report2";
        public const string DefaultReport3Path = @"Report3";
        public const string DefaultCartridgeQcPath = @"CartridgeQC";
        public const string DefaultInstrumentQcPath = @"InstrumentQC";
        public const string DefaultReportHeader = @"ReportHeader";
        public const string DefaultSampleImportPath = @"SampleImport";
        public const string DefaultHdaImportPath = @"HdaImport";
        public const string DefaultScorePath = @"SCORE";
        public const string DefaultTroubleshootingPath = @"DefaultTroubleShooting";
        /// <summary>
        /// These two contain a backslash, so each names a subfolder under "Extern". On Windows,
        /// path APIs treat the backslash as a separator, so the result is two levels deep rather
        /// than one folder.
        /// </summary>
        public const string DefaultExperimentImport = @"Extern\ResultImport";
        public const string DefaultExperimentExport = @"Extern\ResultExport";
        public const string DefaultResult = @"Experiment";
        public const string DefaultNetworkFolder = @"NetworkFolder";

        /// <summary>
        /// This is the same text as the key GetDescriptor writes for the Name entry. Code that
        /// looks the entry up by NameKey finds it only while the two stay identical.
        /// </summary>
        public const string NameKey = "Name";

        #endregion 

        #region Fields

        /// <summary>
        /// The setter compares this field by reference, not by value.
        /// </summary>
        private ConstantsDirectories constantsDirectories;
        
        private double defaultRiseTime;

        /// <summary>
        /// The QC, DNA and RNA groups hold the same seven settings with the same types. Each group
        /// has its own properties, and nothing in this class copies values from one group to
        /// another.
        /// </summary>
        private float defaultQcAnalysisProfileBaselineWindow;
        private int defaultQcAnalysisProfileBaselinePercentilePoint;
        private float defaultQcAnalysisProfilePositiveThresholdValue;
        private float defaultQcAnalysisProfilePositiveMinimumDistance;
        private WindowLength defaultQcAnalysisProfileDataSmoothingFilterWindowLength;
        private float defaultQcAnalysisProfileSuspendIntegrationStart;
        private float defaultQcAnalysisProfileSuspendIntegrationEnd;

        private float defaultDnaAnalysisProfileBaselineWindow;
        private int defaultDnaAnalysisProfileBaselinePercentilePoint;
        private float defaultDnaAnalysisProfilePositiveThresholdValue;
        private float defaultDnaAnalysisProfilePositiveMinimumDistance;
        private WindowLength defaultDnaAnalysisProfileDataSmoothingFilterWindowLength;
        private float defaultDnaAnalysisProfileSuspendIntegrationStart;
        private float defaultDnaAnalysisProfileSuspendIntegrationEnd;

        private float defaultRnaAnalysisProfileBaselineWindow;
        private int defaultRnaAnalysisProfileBaselinePercentilePoint;
        private float defaultRnaAnalysisProfilePositiveThresholdValue;
        private float defaultRnaAnalysisProfilePositiveMinimumDistance;
        private WindowLength defaultRnaAnalysisProfileDataSmoothingFilterWindowLength;
        private float defaultRnaAnalysisProfileSuspendIntegrationStart;
        private float defaultRnaAnalysisProfileSuspendIntegrationEnd;

        /// <summary>
        /// These are Low/High pairs. Nothing here keeps Low at or below High, so a pair can be set
        /// in either order and can stay reversed. The saturation and signal-to-noise limits are
        /// long, so values beyond int range are stored whole, but reading them into an int needs an
        /// explicit cast.
        /// </summary>
        private int defaultQCProfileRawCountLimitLow;
        private int defaultQCProfileRawCountLimitHigh;
        private double defaultQCProfileSignalHeightLimitLow;
        private double defaultQCProfileSignalHeightLimitHigh;
        private int defaultQCProfileCChannelLimitLow;
        private int defaultQCProfileCChannelLimitHigh;
        private double defaultQCProfileCChannelTestTime;
        private long defaultQCProfileSaturationLimitLow;
        private long defaultQCProfileSaturationLimitHigh;
        private long defaultQCProfileSignalToNoiseRatioLimitLow;
        private long defaultQCProfileSignalToNoiseRatioLimitHigh;
        private double defaultQCProfile28S18SRatioLimitLow;
        private double defaultQCProfile28S18SRatioLimitHigh;

        private int lengthOfDetectorTest;
        private int lengthOfQCDetectorTest;
        private double backgroundPeakToPeakNoiseDeterminationRangeStart;
        private double backgroundPeakToPeakNoiseDeterminationRangeEnd;
        private double backgroundPeakToPeakNoiseThreshold;
        private double defaultThresholdValue;

        private double backgroundPeakToPeakNoiseIntervalLength;
        private int emptyingNitrogenCylinderMaxPurgeDuration;
        private int purgeDuration;
        private Position purgePosition;
        private Position longPurgePosition;
        private int longPurgeDuration;
        private double positionOffsetWaterparkFromMarker1;
        private double positionOffsetWaterinjectFromMarker1;
        private double positionOffsetBufferFromMarker1;
        private double positionOffsetMarker2FromMarker1;
        private double positionOffsetRowAFromRowD;
        private double positionOffsetRowHFromRowD;

        private int filterCheckPurgeDuration;
        private int pressureTestPart1Duration;
        private int pressureTestPart2Duration;
        private int separationTimeAdjustmentMax;
        private int separationTimeAdjustmentMin;
        private double calibrationExpectedNormalizedArea;
        private int dnaValidMarkerTime;
        private int rnaValidMarkerTime;
        private long timerTimeoutInterval;
        private int maxSavedProfiles;

        private string defaultHelpTopicName;
        private double frequency;
        
        private int maxLengthOfPlateId;
        private int initialPlateIdCounter;
        private int plateIdCounterLength;

        /// <summary>
        /// This is the only collection field. The constructor creates it, and no setter replaces
        /// it.
        /// </summary>
        private WelreviaObservableList<FirmwareCommand> firmwareCommands;

        /// <summary>
        /// This is the only logical key GetDescriptor puts into the entity descriptor.
        /// </summary>
        private string name;

        private int referenceMarkerMaxEntriesForDna;
        private int referenceMarkerMaxEntriesForRna;
        private int defaultPeak18STolerancePercent;
        private int defaultPeak28STolerancePercent;
        private int defaultAlignmentMarkerTolerancePercent;
        private int defaultPeak18SSize;
        private int defaultPeak28SSize;

        private int referenceMarkerRunDateMaxDifference;

        private int maxTableEntriesForAnalysisProfile;

        private double timeOffset;

        private string userAccountsFileName;

        private int purgeDurationFilterCheck;

        private string defaultHelpFile;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemConstants" /> class.
        /// </summary>
        public SystemConstants()
        {
            // Creating the list here means FirmwareCommands never returns null for an instance
            // built through this constructor. The list starts empty. Because the property has no
            // setter, callers fill it through the returned reference, and the same list instance
            // stays in place for the object's lifetime.
            firmwareCommands = new WelreviaObservableList<FirmwareCommand>(new System.Collections.Generic.List<FirmwareCommand>());
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the reference marker max entries in table for DNA analysis profile.
        /// </summary>
        public int ReferenceMarkerMaxEntriesForDna
        {
            get
            {
                return referenceMarkerMaxEntriesForDna;
            }
            set
            {
                if (referenceMarkerMaxEntriesForDna != value)
                {
                    referenceMarkerMaxEntriesForDna = value;
                    OnPropertyChanged(nameof(ReferenceMarkerMaxEntriesForDna));
                }
            }
        }

        /// <summary>
        ///Gets or sets the maximum list entries in table for analysis profile.
        /// </summary>
        public int MaxTableEntriesForAnalysisProfile
        {
            get
            {
                return maxTableEntriesForAnalysisProfile;
            }
            set
            {
                if (maxTableEntriesForAnalysisProfile != value)
                {
                    maxTableEntriesForAnalysisProfile = value;
                    OnPropertyChanged(nameof(MaxTableEntriesForAnalysisProfile));
                }
            }
        }

        /// <summary>
        /// Gets or sets the reference marker max entries in table for RNA analysis profile.
        /// </summary>
        public int ReferenceMarkerMaxEntriesForRna
        {
            get
            {
                return referenceMarkerMaxEntriesForRna;
            }
            set
            {
                if (referenceMarkerMaxEntriesForRna != value)
                {
                    referenceMarkerMaxEntriesForRna = value;
                    OnPropertyChanged(nameof(ReferenceMarkerMaxEntriesForRna));
                }
            }
        }
          
        /// <summary>
        /// Gets or sets the constants directories.
        /// </summary>
        /// <value>The constants directories.</value>
        public ConstantsDirectories ConstantsDirectories
        {
            get { return constantsDirectories; }
            set
            {
                // Because this is a reference test, assigning a different object with identical
                // contents still raises a notification. Changes made inside the current
                // ConstantsDirectories object raise nothing from this class. Assigning null when
                // the field is already null is silent.
                if (!ReferenceEquals(constantsDirectories, value))
                {
                    constantsDirectories = value;
                    OnPropertyChanged(nameof(ConstantsDirectories));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default rise time.
        /// </summary>
        /// <value>The default rise time.</value>
        public double DefaultRiseTime
        {
            get { return defaultRiseTime; }
            set
            {
                // For double and float properties, the != test follows IEEE rules. NaN never
                // equals itself, so assigning NaN raises a notification every time, even when the
                // field already holds NaN. 0.0 and -0.0 compare equal, so switching between them
                // stores nothing and raises nothing.
                if (defaultRiseTime != value)
                {
                    defaultRiseTime = value;
                    OnPropertyChanged(nameof(DefaultRiseTime));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline window for QC analysis profile.
        /// </summary>
        public float DefaultQcAnalysisProfileBaselineWindow
        {
            get { return defaultQcAnalysisProfileBaselineWindow; }
            set
            {
                // This property is a float. A double such as 0.1 must be cast before assignment
                // and is stored as the nearest float, about 0.10000000149. Comparing that back
                // against the double 0.1 gives not equal.
                if (defaultQcAnalysisProfileBaselineWindow != value)
                {
                    defaultQcAnalysisProfileBaselineWindow = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfileBaselineWindow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline percentile point for QC analysis profile.
        /// </summary>
        public int DefaultQcAnalysisProfileBaselinePercentilePoint
        {
            get { return defaultQcAnalysisProfileBaselinePercentilePoint; }
            set
            {
                // No range check is made, so any int is stored as the percentile point.
                if (defaultQcAnalysisProfileBaselinePercentilePoint != value)
                {
                    defaultQcAnalysisProfileBaselinePercentilePoint = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfileBaselinePercentilePoint));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive threshold value for QC analysis profile.
        /// </summary>
        public float DefaultQcAnalysisProfilePositiveThresholdValue
        {
            get { return defaultQcAnalysisProfilePositiveThresholdValue; }
            set
            {
                if (defaultQcAnalysisProfilePositiveThresholdValue != value)
                {
                    defaultQcAnalysisProfilePositiveThresholdValue = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfilePositiveThresholdValue));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive minimum distance for QC analysis profile.
        /// </summary>
        public float DefaultQcAnalysisProfilePositiveMinimumDistance
        {
            get { return defaultQcAnalysisProfilePositiveMinimumDistance; }
            set
            {
                if (defaultQcAnalysisProfilePositiveMinimumDistance != value)
                {
                    defaultQcAnalysisProfilePositiveMinimumDistance = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfilePositiveMinimumDistance));
                }
            }
        }

        /// <summary>
        /// Gets or sets the data smoothing filter window length for QC analysis profile.
        /// </summary>
        public WindowLength DefaultQcAnalysisProfileDataSmoothingFilterWindowLength
        {
            get { return defaultQcAnalysisProfileDataSmoothingFilterWindowLength; }
            set
            {
                if (defaultQcAnalysisProfileDataSmoothingFilterWindowLength != value)
                {
                    defaultQcAnalysisProfileDataSmoothingFilterWindowLength = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfileDataSmoothingFilterWindowLength));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration start for QC analysis profile.
        /// </summary>
        public float DefaultQcAnalysisProfileSuspendIntegrationStart
        {
            get { return defaultQcAnalysisProfileSuspendIntegrationStart; }
            set
            {
                // Start and End are set independently. Nothing here requires Start to lie below
                // End.
                if (defaultQcAnalysisProfileSuspendIntegrationStart != value)
                {
                    defaultQcAnalysisProfileSuspendIntegrationStart = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfileSuspendIntegrationStart));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration end for QC analysis profile.
        /// </summary>
        public float DefaultQcAnalysisProfileSuspendIntegrationEnd
        {
            get { return defaultQcAnalysisProfileSuspendIntegrationEnd; }
            set
            {
                if (defaultQcAnalysisProfileSuspendIntegrationEnd != value)
                {
                    defaultQcAnalysisProfileSuspendIntegrationEnd = value;
                    OnPropertyChanged(nameof(DefaultQcAnalysisProfileSuspendIntegrationEnd));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline window for DNA analysis profile.
        /// </summary>
        public float DefaultDnaAnalysisProfileBaselineWindow
        {
            get { return defaultDnaAnalysisProfileBaselineWindow; }
            set
            {
                if (defaultDnaAnalysisProfileBaselineWindow != value)
                {
                    defaultDnaAnalysisProfileBaselineWindow = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfileBaselineWindow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline percentile point for DNA analysis profile.
        /// </summary>
        public int DefaultDnaAnalysisProfileBaselinePercentilePoint
        {
            get { return defaultDnaAnalysisProfileBaselinePercentilePoint; }
            set
            {
                if (defaultDnaAnalysisProfileBaselinePercentilePoint != value)
                {
                    defaultDnaAnalysisProfileBaselinePercentilePoint = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfileBaselinePercentilePoint));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive threshold value for DNA analysis profile.
        /// </summary>
        public float DefaultDnaAnalysisProfilePositiveThresholdValue
        {
            get { return defaultDnaAnalysisProfilePositiveThresholdValue; }
            set
            {
                if (defaultDnaAnalysisProfilePositiveThresholdValue != value)
                {
                    defaultDnaAnalysisProfilePositiveThresholdValue = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfilePositiveThresholdValue));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive minimum distance for DNA analysis profile.
        /// </summary>
        public float DefaultDnaAnalysisProfilePositiveMinimumDistance
        {
            get { return defaultDnaAnalysisProfilePositiveMinimumDistance; }
            set
            {
                if (defaultDnaAnalysisProfilePositiveMinimumDistance != value)
                {
                    defaultDnaAnalysisProfilePositiveMinimumDistance = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfilePositiveMinimumDistance));
                }
            }
        }

        /// <summary>
        /// Gets or sets the data smoothing filter window length for DNA analysis profile.
        /// </summary>
        public WindowLength DefaultDnaAnalysisProfileDataSmoothingFilterWindowLength
        {
            get { return defaultDnaAnalysisProfileDataSmoothingFilterWindowLength; }
            set
            {
                if (defaultDnaAnalysisProfileDataSmoothingFilterWindowLength != value)
                {
                    defaultDnaAnalysisProfileDataSmoothingFilterWindowLength = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfileDataSmoothingFilterWindowLength));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration start for DNA analysis profile.
        /// </summary>
        public float DefaultDnaAnalysisProfileSuspendIntegrationStart
        {
            get { return defaultDnaAnalysisProfileSuspendIntegrationStart; }
            set
            {
                // As with the QC pair, Start and End of the DNA group are not checked against each
                // other.
                if (defaultDnaAnalysisProfileSuspendIntegrationStart != value)
                {
                    defaultDnaAnalysisProfileSuspendIntegrationStart = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfileSuspendIntegrationStart));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration end for DNA analysis profile.
        /// </summary>
        public float DefaultDnaAnalysisProfileSuspendIntegrationEnd
        {
            get { return defaultDnaAnalysisProfileSuspendIntegrationEnd; }
            set
            {
                if (defaultDnaAnalysisProfileSuspendIntegrationEnd != value)
                {
                    defaultDnaAnalysisProfileSuspendIntegrationEnd = value;
                    OnPropertyChanged(nameof(DefaultDnaAnalysisProfileSuspendIntegrationEnd));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline window for RNA analysis profile.
        /// </summary>
        public float DefaultRnaAnalysisProfileBaselineWindow
        {
            get { return defaultRnaAnalysisProfileBaselineWindow; }
            set
            {
                if (defaultRnaAnalysisProfileBaselineWindow != value)
                {
                    defaultRnaAnalysisProfileBaselineWindow = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfileBaselineWindow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the baseline percentile point for RNA analysis profile.
        /// </summary>
        public int DefaultRnaAnalysisProfileBaselinePercentilePoint
        {
            get { return defaultRnaAnalysisProfileBaselinePercentilePoint; }
            set
            {
                if (defaultRnaAnalysisProfileBaselinePercentilePoint != value)
                {
                    defaultRnaAnalysisProfileBaselinePercentilePoint = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfileBaselinePercentilePoint));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive threshold value for RNA analysis profile.
        /// </summary>
        public float DefaultRnaAnalysisProfilePositiveThresholdValue
        {
            get { return defaultRnaAnalysisProfilePositiveThresholdValue; }
            set
            {
                if (defaultRnaAnalysisProfilePositiveThresholdValue != value)
                {
                    defaultRnaAnalysisProfilePositiveThresholdValue = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfilePositiveThresholdValue));
                }
            }
        }

        /// <summary>
        /// Gets or sets the positive minimum distance for RNA analysis profile.
        /// </summary>
        public float DefaultRnaAnalysisProfilePositiveMinimumDistance
        {
            get { return defaultRnaAnalysisProfilePositiveMinimumDistance; }
            set
            {
                if (defaultRnaAnalysisProfilePositiveMinimumDistance != value)
                {
                    defaultRnaAnalysisProfilePositiveMinimumDistance = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfilePositiveMinimumDistance));
                }
            }
        }

        /// <summary>
        /// Gets or sets the data smoothing filter window length for RNA analysis profile.
        /// </summary>
        public WindowLength DefaultRnaAnalysisProfileDataSmoothingFilterWindowLength
        {
            get { return defaultRnaAnalysisProfileDataSmoothingFilterWindowLength; }
            set
            {
                if (defaultRnaAnalysisProfileDataSmoothingFilterWindowLength != value)
                {
                    defaultRnaAnalysisProfileDataSmoothingFilterWindowLength = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfileDataSmoothingFilterWindowLength));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration start for RNA analysis profile.
        /// </summary>
        public float DefaultRnaAnalysisProfileSuspendIntegrationStart
        {
            get { return defaultRnaAnalysisProfileSuspendIntegrationStart; }
            set
            {
                // As with the QC pair, Start and End of the RNA group are not checked against each
                // other.
                if (defaultRnaAnalysisProfileSuspendIntegrationStart != value)
                {
                    defaultRnaAnalysisProfileSuspendIntegrationStart = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfileSuspendIntegrationStart));
                }
            }
        }

        /// <summary>
        /// Gets or sets the suspend integration end for RNA analysis profile.
        /// </summary>
        public float DefaultRnaAnalysisProfileSuspendIntegrationEnd
        {
            get { return defaultRnaAnalysisProfileSuspendIntegrationEnd; }
            set
            {
                if (defaultRnaAnalysisProfileSuspendIntegrationEnd != value)
                {
                    defaultRnaAnalysisProfileSuspendIntegrationEnd = value;
                    OnPropertyChanged(nameof(DefaultRnaAnalysisProfileSuspendIntegrationEnd));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile raw count limit low.
        /// </summary>
        public int DefaultQCProfileRawCountLimitLow
        {
            get { return defaultQCProfileRawCountLimitLow; }
            set
            {
                // Low and High are separate properties. Setting Low above the current High is
                // accepted and raises only this property's notification.
                if (defaultQCProfileRawCountLimitLow != value)
                {
                    defaultQCProfileRawCountLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfileRawCountLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile raw count limit high.
        /// </summary>
        public int DefaultQCProfileRawCountLimitHigh
        {
            get { return defaultQCProfileRawCountLimitHigh; }
            set
            {
                if (defaultQCProfileRawCountLimitHigh != value)
                {
                    defaultQCProfileRawCountLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfileRawCountLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile signal height limit low.
        /// </summary>
        public double DefaultQCProfileSignalHeightLimitLow
        {
            get { return defaultQCProfileSignalHeightLimitLow; }
            set
            {
                if (defaultQCProfileSignalHeightLimitLow != value)
                {
                    defaultQCProfileSignalHeightLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSignalHeightLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile signal height limit high.
        /// </summary>
        public double DefaultQCProfileSignalHeightLimitHigh
        {
            get { return defaultQCProfileSignalHeightLimitHigh; }
            set
            {
                if (defaultQCProfileSignalHeightLimitHigh != value)
                {
                    defaultQCProfileSignalHeightLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSignalHeightLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile C-Channel limit low.
        /// </summary>
        public int DefaultQCProfileCChannelLimitLow
        {
            get { return defaultQCProfileCChannelLimitLow; }
            set
            {
                if (defaultQCProfileCChannelLimitLow != value)
                {
                    defaultQCProfileCChannelLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfileCChannelLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile C-Channel limit high.
        /// </summary>
        public int DefaultQCProfileCChannelLimitHigh
        {
            get { return defaultQCProfileCChannelLimitHigh; }
            set
            {
                if (defaultQCProfileCChannelLimitHigh != value)
                {
                    defaultQCProfileCChannelLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfileCChannelLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile C-Channel test time.
        /// </summary>
        public double DefaultQCProfileCChannelTestTime
        {
            get { return defaultQCProfileCChannelTestTime; }
            set
            {
                if (defaultQCProfileCChannelTestTime != value)
                {
                    defaultQCProfileCChannelTestTime = value;
                    OnPropertyChanged(nameof(DefaultQCProfileCChannelTestTime));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile Saturation limit low.
        /// </summary>
        public long DefaultQCProfileSaturationLimitLow
        {
            get { return defaultQCProfileSaturationLimitLow; }
            set
            {
                // The saturation limits are long, unlike the int raw count limits. A value above
                // 2147483647 fits here but would overflow if narrowed to int.
                if (defaultQCProfileSaturationLimitLow != value)
                {
                    defaultQCProfileSaturationLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSaturationLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile Saturation limit high.
        /// </summary>
        public long DefaultQCProfileSaturationLimitHigh
        {
            get { return defaultQCProfileSaturationLimitHigh; }
            set
            {
                if (defaultQCProfileSaturationLimitHigh != value)
                {
                    defaultQCProfileSaturationLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSaturationLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile Signal to noise limit low.
        /// </summary>
        public long DefaultQCProfileSignalToNoiseRatioLimitLow
        {
            get { return defaultQCProfileSignalToNoiseRatioLimitLow; }
            set
            {
                if (defaultQCProfileSignalToNoiseRatioLimitLow != value)
                {
                    defaultQCProfileSignalToNoiseRatioLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSignalToNoiseRatioLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile Signal to noise limit high.
        /// </summary>
        public long DefaultQCProfileSignalToNoiseRatioLimitHigh
        {
            get { return defaultQCProfileSignalToNoiseRatioLimitHigh; }
            set
            {
                if (defaultQCProfileSignalToNoiseRatioLimitHigh != value)
                {
                    defaultQCProfileSignalToNoiseRatioLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfileSignalToNoiseRatioLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile 28S/18S ratio limit low.
        /// </summary>
        public double DefaultQCProfile28S18SRatioLimitLow
        {
            get { return defaultQCProfile28S18SRatioLimitLow; }
            set
            {
                if (defaultQCProfile28S18SRatioLimitLow != value)
                {
                    defaultQCProfile28S18SRatioLimitLow = value;
                    OnPropertyChanged(nameof(DefaultQCProfile28S18SRatioLimitLow));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default QC profile 28S/18S ratio limit high.
        /// </summary>
        public double DefaultQCProfile28S18SRatioLimitHigh
        {
            get { return defaultQCProfile28S18SRatioLimitHigh; }
            set
            {
                if (defaultQCProfile28S18SRatioLimitHigh != value)
                {
                    defaultQCProfile28S18SRatioLimitHigh = value;
                    OnPropertyChanged(nameof(DefaultQCProfile28S18SRatioLimitHigh));
                }
            }
        }

        /// <summary>
        /// Gets or sets the length of detector test.
        /// </summary>
        public int LengthOfDetectorTest
        {
            get { return lengthOfDetectorTest; }
            set
            {
                if (lengthOfDetectorTest != value)
                {
                    lengthOfDetectorTest = value;
                    OnPropertyChanged(nameof(LengthOfDetectorTest));
                }
            }
        }

        /// <summary>
        /// Gets or sets the length of QC detector test.
        /// </summary>
        public int LengthOfQCDetectorTest
        {
            get { return lengthOfQCDetectorTest; }
            set
            {
                if (lengthOfQCDetectorTest != value)
                {
                    lengthOfQCDetectorTest = value;
                    OnPropertyChanged(nameof(LengthOfQCDetectorTest));
                }
            }
        }

        /// <summary>
        /// Gets or sets the background peak to peak noise determination range start.
        /// </summary>
        public double BackgroundPeakToPeakNoiseDeterminationRangeStart
        {
            get { return backgroundPeakToPeakNoiseDeterminationRangeStart; }
            set
            {
                // Start and End of the noise determination range are stored independently. An End
                // below Start is kept as given.
                if (backgroundPeakToPeakNoiseDeterminationRangeStart != value)
                {
                    backgroundPeakToPeakNoiseDeterminationRangeStart = value;
                    OnPropertyChanged(nameof(BackgroundPeakToPeakNoiseDeterminationRangeStart));
                }
            }
        }

        /// <summary>
        /// Gets or sets the background peak to peak noise determination range end.
        /// </summary>       
        public double BackgroundPeakToPeakNoiseDeterminationRangeEnd
        {
            get { return backgroundPeakToPeakNoiseDeterminationRangeEnd; }
            set
            {
                if (backgroundPeakToPeakNoiseDeterminationRangeEnd != value)
                {
                    backgroundPeakToPeakNoiseDeterminationRangeEnd = value;
                    OnPropertyChanged(nameof(BackgroundPeakToPeakNoiseDeterminationRangeEnd));
                }
            }
        }

        /// <summary>
        /// Gets or sets the background peak to peak noise threshold.
        /// </summary>
        public double BackgroundPeakToPeakNoiseThreshold
        {
            get { return backgroundPeakToPeakNoiseThreshold; }
            set
            {
                if (backgroundPeakToPeakNoiseThreshold != value)
                {
                    backgroundPeakToPeakNoiseThreshold = value;
                    OnPropertyChanged(nameof(BackgroundPeakToPeakNoiseThreshold));
                }
            }
        }

        /// <summary>
        /// Gets or sets the default threshold value.
        /// </summary>
        public double DefaultThresholdValue
        {
            get { return defaultThresholdValue; }
            set
            {
                if (defaultThresholdValue != value)
                {
                    defaultThresholdValue = value;
                    OnPropertyChanged(nameof(DefaultThresholdValue));
                }
            }
        }

        /// <summary>
        /// Gets or sets the background peak to peak noise interval length.
        /// </summary>
        public double BackgroundPeakToPeakNoiseIntervalLength
        {
            get { return backgroundPeakToPeakNoiseIntervalLength; }
            set
            {
                if (backgroundPeakToPeakNoiseIntervalLength != value)
                {
                    backgroundPeakToPeakNoiseIntervalLength = value;
                    OnPropertyChanged(nameof(BackgroundPeakToPeakNoiseIntervalLength));
                }
            }
        }

        /// <summary>
        /// Gets or sets the max duration of emptying the nitrogen cylinder purge.
        /// </summary>
        public int EmptyingNitrogenCylinderMaxPurgeDuration
        {
            get { return emptyingNitrogenCylinderMaxPurgeDuration; }
            set
            {
                if (emptyingNitrogenCylinderMaxPurgeDuration != value)
                {
                    emptyingNitrogenCylinderMaxPurgeDuration = value;
                    OnPropertyChanged(nameof(EmptyingNitrogenCylinderMaxPurgeDuration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the purge duration.
        /// </summary>
        public int PurgeDuration
        {
            get { return purgeDuration; }
            set
            {
                if (purgeDuration != value)
                {
                    purgeDuration = value;
                    OnPropertyChanged(nameof(PurgeDuration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the purge position.
        /// </summary>
        public Position PurgePosition
        {
            get { return purgePosition; }
            set
            {
                // This uses Position's own != operator. If Position is a class that does not
                // overload it, the test is a reference comparison, so a new Position with the same
                // contents still raises a notification.
                if (purgePosition != value)
                {
                    purgePosition = value;
                    OnPropertyChanged(nameof(PurgePosition));
                }
            }
        }

        /// <summary>
        /// Gets or sets the long purge duration.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "Type name is required here for differentiating between parameters for different kinds of purge actions.")]
        public int LongPurgeDuration
        {
            get { return longPurgeDuration; }
            set
            {
                if (longPurgeDuration != value)
                {
                    longPurgeDuration = value;
                    OnPropertyChanged(nameof(LongPurgeDuration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the long purge position.
        /// </summary>
        public Position LongPurgePosition
        {
            get { return longPurgePosition; }
            set
            {
                // This setter uses the same != comparison as PurgePosition.
                if (longPurgePosition != value)
                {
                    longPurgePosition = value;
                    OnPropertyChanged(nameof(LongPurgePosition));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset waterpark from marker 1.
        /// </summary>
        public double PositionOffsetWaterparkFromMarker1
        {
            get { return positionOffsetWaterparkFromMarker1; }
            set
            {
                if (positionOffsetWaterparkFromMarker1 != value)
                {
                    positionOffsetWaterparkFromMarker1 = value;
                    OnPropertyChanged(nameof(PositionOffsetWaterparkFromMarker1));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset waterinject from marker 1.
        /// </summary>
        public double PositionOffsetWaterinjectFromMarker1
        {
            get { return positionOffsetWaterinjectFromMarker1; }
            set
            {
                if (positionOffsetWaterinjectFromMarker1 != value)
                {
                    positionOffsetWaterinjectFromMarker1 = value;
                    OnPropertyChanged(nameof(PositionOffsetWaterinjectFromMarker1));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset buffer from marker 1.
        /// </summary>
        public double PositionOffsetBufferFromMarker1
        {
            get { return positionOffsetBufferFromMarker1; }
            set
            {
                if (positionOffsetBufferFromMarker1 != value)
                {
                    positionOffsetBufferFromMarker1 = value;
                    OnPropertyChanged(nameof(PositionOffsetBufferFromMarker1));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset marker 2 from marker 1.
        /// </summary>
        public double PositionOffsetMarker2FromMarker1
        {
            get { return positionOffsetMarker2FromMarker1; }
            set
            {
                if (positionOffsetMarker2FromMarker1 != value)
                {
                    positionOffsetMarker2FromMarker1 = value;
                    OnPropertyChanged(nameof(PositionOffsetMarker2FromMarker1));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset row a from row d.
        /// </summary>
        public double PositionOffsetRowAFromRowD
        {
            get { return positionOffsetRowAFromRowD; }
            set
            {
                if (positionOffsetRowAFromRowD != value)
                {
                    positionOffsetRowAFromRowD = value;
                    OnPropertyChanged(nameof(PositionOffsetRowAFromRowD));
                }
            }
        }

        /// <summary>
        /// Gets or sets the position offset row h from row d.
        /// </summary>
        public double PositionOffsetRowHFromRowD
        {
            get { return positionOffsetRowHFromRowD; }
            set
            {
                if (positionOffsetRowHFromRowD != value)
                {
                    positionOffsetRowHFromRowD = value;
                    OnPropertyChanged(nameof(PositionOffsetRowHFromRowD));
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter check purge duration.
        /// </summary>
        public int FilterCheckPurgeDuration
        {
            get { return filterCheckPurgeDuration; }
            set
            {
                if (filterCheckPurgeDuration != value)
                {
                    filterCheckPurgeDuration = value;
                    OnPropertyChanged(nameof(FilterCheckPurgeDuration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the pressure test part1 duration.
        /// </summary>
        public int PressureTestPart1Duration
        {
            get { return pressureTestPart1Duration; }
            set
            {
                if (pressureTestPart1Duration != value)
                {
                    pressureTestPart1Duration = value;
                    OnPropertyChanged(nameof(PressureTestPart1Duration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the pressure test part2 duration.
        /// </summary>
        public int PressureTestPart2Duration
        {
            get { return pressureTestPart2Duration; }
            set
            {
                if (pressureTestPart2Duration != value)
                {
                    pressureTestPart2Duration = value;
                    OnPropertyChanged(nameof(PressureTestPart2Duration));
                }
            }
        }

        /// <summary>
        /// Gets or sets the separation time adjustment max.
        /// </summary>
        public int SeparationTimeAdjustmentMax
        {
            // Max and Min are independent setters. Min can be set above Max without rejection, and
            // each raises only its own notification.
            get { return separationTimeAdjustmentMax; }
            set
            {
                if (separationTimeAdjustmentMax != value)
                {
                    separationTimeAdjustmentMax = value;
                    OnPropertyChanged(nameof(SeparationTimeAdjustmentMax));
                }
            }
        }

        /// <summary>
        /// Gets or sets the separation time adjustment min.
        /// </summary>
        public int SeparationTimeAdjustmentMin
        {
            get { return separationTimeAdjustmentMin; }
            set
            {
                if (separationTimeAdjustmentMin != value)
                {
                    separationTimeAdjustmentMin = value;
                    OnPropertyChanged(nameof(SeparationTimeAdjustmentMin));
                }
            }
        }

        /// <summary>
        /// Gets or sets the expected normalized area for the calibration marker.
        /// </summary>
        public double CalibrationExpectedNormalizedArea
        {
            get { return calibrationExpectedNormalizedArea; }
            set
            {
                if (calibrationExpectedNormalizedArea != value)
                {
                    calibrationExpectedNormalizedArea = value;
                    OnPropertyChanged(nameof(CalibrationExpectedNormalizedArea));
                }
            }
        }

        /// <summary>
        /// Gets or sets the DNA valid marker time.
        /// </summary>
        public int DnaValidMarkerTime
        {
            get { return dnaValidMarkerTime; }
            set
            {
                if (dnaValidMarkerTime != value)
                {
                    dnaValidMarkerTime = value;
                    OnPropertyChanged(nameof(DnaValidMarkerTime));
                }
            }
        }

        /// <summary>
        /// Gets or sets the RNA valid marker time.
        /// </summary>
        public int RnaValidMarkerTime
        {
            get { return rnaValidMarkerTime; }
            set
            {
                if (rnaValidMarkerTime != value)
                {
                    rnaValidMarkerTime = value;
                    OnPropertyChanged(nameof(RnaValidMarkerTime));
                }
            }
        }

        /// <summary>
        /// Gets or sets the timer timeout interval.
        /// </summary>
        public long TimerTimeoutInterval
        {
            get { return timerTimeoutInterval; }
            set
            {
                // This is a long, so intervals beyond int range are stored whole.
                if (timerTimeoutInterval != value)
                {
                    timerTimeoutInterval = value;
                    OnPropertyChanged(nameof(TimerTimeoutInterval));
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of saved profiles.
        /// </summary>
        public int MaxSavedProfiles
        {
            get { return maxSavedProfiles; }
            set
            {
                if (maxSavedProfiles != value)
                {
                    maxSavedProfiles = value;
                    OnPropertyChanged(nameof(MaxSavedProfiles));
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the default help topic.
        /// </summary>
        public string DefaultHelpTopicName
        {
            get { return defaultHelpTopicName; }
            set
            {
                // For strings, != compares text, not references. A new string with the same
                // characters is silent. null and the empty string differ, so switching between
                // them raises a notification each way.
                if (defaultHelpTopicName != value)
                {
                    defaultHelpTopicName = value;
                    OnPropertyChanged(nameof(DefaultHelpTopicName));
                }
            }
        }

        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        public double Frequency
        {
            get { return frequency; }
            set
            {
                if (frequency != value)
                {
                    frequency = value;
                    OnPropertyChanged(nameof(Frequency));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Max length of Plate Id.
        /// </summary>
        public int MaxLengthOfPlateId
        {
            get { return maxLengthOfPlateId; }
            set
            {
                if (maxLengthOfPlateId != value)
                {
                    maxLengthOfPlateId = value;
                    OnPropertyChanged(nameof(MaxLengthOfPlateId));
                }
            }
        }


        /// <summary>
        /// This class does not check MaxLengthOfPlateId, PlateIdCounterLength and
        /// InitialPlateIdCounter against each other. Each is stored as given.
        /// </summary>
        public int PlateIdCounterLength
        {
            get
            {
                return plateIdCounterLength;
            }
            set
            {
                if (plateIdCounterLength != value)
                {
                    plateIdCounterLength = value;
                    OnPropertyChanged(nameof(PlateIdCounterLength));
                }
            }
        }

        public int InitialPlateIdCounter
        {
            get
            {
                return initialPlateIdCounter;
            }
            set
            {
                if (initialPlateIdCounter != value)
                {
                    initialPlateIdCounter = value;
                    OnPropertyChanged(nameof(InitialPlateIdCounter));
                }
            }
        }

        /// <summary>
        /// The reference never changes, so bindings to this property stay valid. Adding or removing
        /// commands through the list raises no PropertyChanged from this class, only whatever the
        /// list itself raises.
        /// </summary>
        public WelreviaObservableList<FirmwareCommand> FirmwareCommands
        {
            get
            {
                return this.firmwareCommands;
            }
        }

        /// <summary>
        /// Gets or sets the tolerance percent of the 18S peak.
        /// </summary>
        public int DefaultPeak18STolerancePercent
        {
            get
            {
                return defaultPeak18STolerancePercent;
            }
            set
            {
                // The operands are written in reverse order here, but the rule is the same: store
                // and notify only on change.
                if (value != defaultPeak18STolerancePercent)
                {
                    defaultPeak18STolerancePercent = value;
                    OnPropertyChanged(nameof(DefaultPeak18STolerancePercent));
                }
            }
        }

        /// <summary>
        /// Gets or sets the tolerance percent of the 28S peak.
        /// </summary>
        public int DefaultPeak28STolerancePercent
        {
            get
            {
                return defaultPeak28STolerancePercent;
            }
            set
            {
                if (value != defaultPeak28STolerancePercent)
                {
                    defaultPeak28STolerancePercent = value;
                    OnPropertyChanged(nameof(DefaultPeak28STolerancePercent));
                }
            }
        }

        /// <summary>
        /// Gets or sets the tolerance percent of the alignment marker.
        /// </summary>
        public int DefaultAlignmentMarkerTolerancePercent
        {
            get
            {
                return defaultAlignmentMarkerTolerancePercent;
            }
            set
            {
                if (value != defaultAlignmentMarkerTolerancePercent)
                {
                    defaultAlignmentMarkerTolerancePercent = value;
                    OnPropertyChanged(nameof(DefaultAlignmentMarkerTolerancePercent));
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the 18S peak.
        /// </summary>
        public int DefaultPeak18SSize
        {
            get
            {
                return defaultPeak18SSize;
            }
            set
            {
                if (value != defaultPeak18SSize)
                {
                    defaultPeak18SSize = value;
                    OnPropertyChanged(nameof(DefaultPeak18SSize));
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the 28S peak.
        /// </summary>
        public int DefaultPeak28SSize
        {
            get
            {
                return defaultPeak28SSize;
            }
            set
            {
                if (value != defaultPeak28SSize)
                {
                    defaultPeak28SSize = value;
                    OnPropertyChanged(nameof(DefaultPeak28SSize));
                }
            }
        }

        /// <summary>
        /// Gets or sets the reference marker maximum difference between run dates.
        /// </summary>
        public int ReferenceMarkerRunDateMaxDifference
        {
            get
            {
                return referenceMarkerRunDateMaxDifference;
            }
            set
            {
                if (referenceMarkerRunDateMaxDifference != value)
                {
                    referenceMarkerRunDateMaxDifference = value;
                    OnPropertyChanged(nameof(ReferenceMarkerRunDateMaxDifference));
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        /// <value>
        /// The offset.
        /// </value>
        public double TimeOffset
        {
            get
            {
                return timeOffset;
            }
            set
            {
                if (timeOffset != value)
                {
                    timeOffset = value;
                    OnPropertyChanged(nameof(TimeOffset));
                }
            }
        }

        public string UserAccountsFileName
        {
            get
            {
                return userAccountsFileName;
            }
            set
            {
                // This uses string text comparison. A null name and an empty name count as
                // different values.
                if (userAccountsFileName != value)
                {
                    userAccountsFileName = value;
                    OnPropertyChanged(nameof(UserAccountsFileName));
                }
            }
        }

        /// <summary>
        /// Gets or sets the purge duration for the filter check.
        /// </summary>
        public int PurgeDurationFilterCheck
        {
            get { return purgeDurationFilterCheck; }
            set
            {
                if (purgeDurationFilterCheck != value)
                {
                    purgeDurationFilterCheck = value;
                    OnPropertyChanged(nameof(PurgeDurationFilterCheck));
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of help file
        /// </summary>
        public string DefaultHelpFile
        {
            get { return defaultHelpFile; }
            set
            {
                if (defaultHelpFile != value)
                {
                    defaultHelpFile = value;
                    OnPropertyChanged(nameof(DefaultHelpFile));
                }
            }
        }

        /// <summary>
        /// Each call builds a new descriptor from Name as it is at that moment, so a descriptor
        /// already returned does not follow later renames. Name is the only logical key, so two
        /// instances with the same Name produce descriptors with the same key value. A null Name
        /// gives an entry whose value is null.
        /// </summary>
        public EntityDescriptor GetDescriptor()
        {
            EntityDescriptor entityDescriptor = new EntityDescriptor();

            DescriptorEntry descriptorEntry = new DescriptorEntry();
            // This literal holds the same text as NameKey.
            descriptorEntry.DescriptorKey = @"Name";
            descriptorEntry.DescriptorValue = Name;
            entityDescriptor.LogicalKeys.Add(descriptorEntry);

            return entityDescriptor;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Changing Name changes the key that the next GetDescriptor call reports.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// This is a typed wrapper over the inherited Clone. How deep the copy goes is decided by
        /// Clone. The cast throws InvalidCastException if Clone returns an object that is not a
        /// SystemConstants, and a null result passes through as null.
        /// </summary>
        public SystemConstants DeepClone()
        {
            return (SystemConstants)Clone();
        }
        #endregion
    }
}
