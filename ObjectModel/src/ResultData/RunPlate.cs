/*
 * Holds the recorded result of one plate run: its rows of samples plus the method, calibration,
 * alignment marker, cartridge, instrument and software details that applied. Each of these is a
 * property that raises a change notification only when its value actually changes. Row lookups by
 * RowId go through a lazily built dictionary that is discarded whenever the RunRows collection
 * changes and rebuilt on the next lookup. Sample lookups find the row first and then ask that row
 * for the column. DeepClone produces an independent copy with fresh rows and no cache, and
 * validation adds the results of every row and of each nested object that is set.
 */
namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ResultData.Calibration;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    [Serializable]
    public class RunPlate : ModelBase
    {
        /// <summary>
        /// Exposed read-only through RunRows; callers add and remove rows on the list itself, and
        /// any such change invalidates the row cache below.
        /// </summary>
        private WelreviaObservableList<RunRow> runRows;

        private int copyNumber;
        private SampleCoordinatesOnPlate markerPosition;
        private string plateId;
        private int runProfileEntryIndex;
        private int repeatNumber;
        private AlignmentMarker usedAlignmentMarker;
        private Method appliedMethod;
        private CalibrationStatus calibrationStatus;
        private int appliedSampleInjectionTime;
        private string userId;
        private string softwareVersion;
        private string firmwareVersion;
        private string instrumentId;
        private string cartridgeId;
        private string cartridgeTypeName;
        private DateTime cartridgeExpirationDate;
        private bool cartridgeWasExpired;
        private double riseTime;

        /// <summary>
        /// Maps RowId to row. FillDictionary builds it on the first lookup, and it is reset to null
        /// when RunRows changes or the plate is cloned. It is NonSerialized, so a
        /// binary-deserialized plate starts with no cache and rebuilds it on demand.
        /// </summary>
        [NonSerialized]
        private Dictionary<RowId, RunRow> runRowDictionary;

        public RunPlate()
        {
            this.runRows = new WelreviaObservableList<RunRow>(new List<RunRow>());
        }

        public WelreviaObservableList<RunRow> RunRows => this.runRows;

        /// <summary>
        /// Any value from 0 up to Int32.MaxValue passes, so only a negative copy number is reported
        /// by validation.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunPlate_CopyNumber", MessageTemplateResourceType = typeof(Messages))]
        public int CopyNumber
        {
            get { return this.copyNumber; }

            set
            {
                // Every setter in this class compares before assigning, so writing the current
                // value raises no PropertyChanged; string properties compare by content and
                // DateTime by value.
                if (this.copyNumber != value)
                {
                    this.copyNumber = value;
                    this.OnPropertyChanged("CopyNumber");
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the marker out of XML serialization, so a plate read back from XML has
        /// no marker and GetMarkerSample returns null for it.
        /// </summary>
        [XmlIgnore]
        public SampleCoordinatesOnPlate MarkerPosition
        {
            get { return this.markerPosition; }

            set
            {
                if (this.markerPosition != value)
                {
                    this.markerPosition = value;
                    this.OnPropertyChanged("MarkerPosition");
                }
            }
        }
        public string PlateId
        {
            get { return this.plateId; }

            set
            {
                if (this.plateId != value)
                {
                    this.plateId = value;
                    this.OnPropertyChanged("PlateId");
                }
            }
        }

        /// <summary>
        /// The index of the run profile entry that was used to perform this run.
        /// </summary>
        /// <remarks>Required to map run profile entries to their results.</remarks>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunPlate_RunProfileEntryIndex", MessageTemplateResourceType = typeof(Messages))]
        public int RunProfileEntryIndex
        {
            get { return this.runProfileEntryIndex; }

            set
            {
                if (this.runProfileEntryIndex != value)
                {
                    this.runProfileEntryIndex = value;
                    this.OnPropertyChanged("RunProfileEntryIndex");
                }
            }
        }

        /// <summary>
        /// The number of repeats of the run instruction that this run is part of.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunPlate_RepeatNumber", MessageTemplateResourceType = typeof(Messages))]
        public int RepeatNumber
        {
            get { return this.repeatNumber; }

            set
            {
                if (this.repeatNumber != value)
                {
                    this.repeatNumber = value;
                    this.OnPropertyChanged("RepeatNumber");
                }
            }
        }

        /// <summary>
        /// If the method used a non-default alignment marker, this attribute will be set with the
        /// alignment marker value used.
        /// </summary>
        public AlignmentMarker UsedAlignmentMarker
        {
            get { return this.usedAlignmentMarker; }

            set
            {
                if (this.usedAlignmentMarker != value)
                {
                    this.usedAlignmentMarker = value;
                    this.OnPropertyChanged("UsedAlignmentMarker");
                }
            }
        }

        public Method AppliedMethod
        {
            get { return this.appliedMethod; }

            set
            {
                if (this.appliedMethod != value)
                {
                    this.appliedMethod = value;
                    this.OnPropertyChanged("AppliedMethod");
                }
            }
        }

        public CalibrationStatus CalibrationStatus
        {
            get => this.calibrationStatus;

            set
            {
                if (this.calibrationStatus != value)
                {
                    this.calibrationStatus = value;
                    this.OnPropertyChanged("CalibrationStatus");
                }
            }
        }

        /// <summary>
        /// As with the other integer ranges, zero is allowed and only a negative injection time
        /// fails validation.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, Int32.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunPlate_AppliedSampleInjectionTime", MessageTemplateResourceType = typeof(Messages))]
        public int AppliedSampleInjectionTime
        {
            get => this.appliedSampleInjectionTime;

            set
            {
                if (this.appliedSampleInjectionTime != value)
                {
                    this.appliedSampleInjectionTime = value;
                    this.OnPropertyChanged("AppliedSampleInjectionTime");
                }
            }
        }

        public string UserId
        {
            get => this.userId;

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
        /// Gets or sets the version of the instrument control software that was used to run this method.
        /// </summary>
        public string SoftwareVersion
        {
            get { return this.softwareVersion; }

            set
            {
                if (this.softwareVersion != value)
                {
                    this.softwareVersion = value;
                    this.OnPropertyChanged("SoftwareVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the version of the instrument's control firmware that was used to run this method.
        /// </summary>
        public string FirmwareVersion
        {
            get { return this.firmwareVersion; }

            set
            {
                if (this.firmwareVersion != value)
                {
                    this.firmwareVersion = value;
                    this.OnPropertyChanged("FirmwareVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value that identifies which instrument ran this method.
        /// </summary>
        public string InstrumentId
        {
            get { return this.instrumentId; }

            set
            {
                if (this.instrumentId != value)
                {
                    this.instrumentId = value;
                    this.OnPropertyChanged("InstrumentId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of the cartridge that was used to perform this Run.
        /// </summary>
        public string CartridgeId
        {
            get => this.cartridgeId;

            set
            {
                if (this.cartridgeId != value)
                {
                    this.cartridgeId = value;
                    this.OnPropertyChanged("CartridgeId");
                }
            }
        }

        public string CartridgeTypeName
        {
            get => this.cartridgeTypeName;

            set
            {
                if (this.cartridgeTypeName != value)
                {
                    this.cartridgeTypeName = value;
                    this.OnPropertyChanged("CartridgeTypeName");
                }
            }
        }

        public DateTime CartridgeExpirationDate
        {
            get => this.cartridgeExpirationDate;

            set
            {
                if (this.cartridgeExpirationDate != value)
                {
                    this.cartridgeExpirationDate = value;
                    this.OnPropertyChanged("CartridgeExpirationDate");
                }
            }
        }

        public bool CartridgeWasExpired
        {
            get => this.cartridgeWasExpired;

            set
            {
                if (this.cartridgeWasExpired != value)
                {
                    this.cartridgeWasExpired = value;
                    this.OnPropertyChanged("CartridgeWasExpired");
                }
            }
        }

        /// <summary>
        /// Unlike the integer ranges, this range excludes the default: a new plate has RiseTime 0,
        /// which fails validation until a value from 0.1 to 10 is set; 0.1 and 10 themselves pass.
        /// </summary>
        [RangeValidator(0.1, RangeBoundaryType.Inclusive, 10d, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "RunPlate_RiseTime", MessageTemplateResourceType = typeof(Messages))]
        public double RiseTime
        {
            get => this.riseTime;

            set
            {
                if (this.riseTime != value)
                {
                    this.riseTime = value;
                    this.OnPropertyChanged("RiseTime");
                }
            }
        }

        /// <summary>
        /// Fires on the first change to RunRows after a cache build. It unsubscribes and drops the
        /// cache in one step, so further changes before the next lookup do no work. FillDictionary
        /// can then subscribe again without stacking a second handler. For example, adding two rows
        /// in a row clears the cache on the first add only, and the next GetRowById rebuilds it
        /// with both rows.
        /// </summary>
        private void OnRunRowsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.runRows.CollectionChanged -= this.OnRunRowsCollectionChanged;
            this.runRowDictionary = null;
        }

        public RunPlate DeepClone()
        {
            return this.CloneMemoryEfficient();
        }

        /// <summary>
        /// Starts from a shallow MemberwiseClone, which copies every field, including the row list
        /// reference and the cache. It then replaces each reference-type part that could be changed
        /// in place. Value fields and strings stay shared, since they cannot be mutated through the
        /// clone.
        /// </summary>
        private RunPlate CloneMemoryEfficient()
        {
            RunPlate clonedPlate = (this.MemberwiseClone() as RunPlate);
            // Called before the setters below run, because those setters raise PropertyChanged on
            // the clone.
            clonedPlate.RemovePropertyChangedSubscription();
            // Here the clone's field still holds the source's object, so a fresh deep copy differs
            // from it and replaces it. A null source value leaves the copied null untouched and
            // raises nothing.
            clonedPlate.MarkerPosition = this.MarkerPosition != null ? this.MarkerPosition.DeepClone() : null;
            clonedPlate.UsedAlignmentMarker = this.UsedAlignmentMarker?.DeepClone();
            clonedPlate.AppliedMethod = this.AppliedMethod?.DeepClone();
            clonedPlate.CalibrationStatus = this.CalibrationStatus?.DeepClone();
            // A new list is needed before adding rows. Adding to the shared list would also put
            // the cloned rows into the source plate and would fire the source's CollectionChanged
            // handler, clearing the source's cache.
            clonedPlate.runRows = new WelreviaObservableList<RunRow>(new List<RunRow>());
            foreach (RunRow row in this.RunRows)
                clonedPlate.RunRows.Add(row.DeepClone());
            // The copied cache points at the source's rows, so it is dropped and rebuilt from the
            // cloned rows on the clone's first lookup.
            clonedPlate.runRowDictionary = null;
            return clonedPlate;
        }

        /// <summary>
        /// Gets the sample identified by the marker position. If no marker is defined, null is returned.
        /// </summary>
        /// <returns>Sample identified by the marker position.</returns>
        public RunSample GetMarkerSample()
        {
            // Returns null both when no marker is set and when the marker names a row or column
            // that has no sample.
            if (null != this.MarkerPosition)
                return this.GetSample(this.MarkerPosition);

            return null;
        }

        /// <summary>
        /// Gets the RunSample with the matching coordinates.
        /// </summary>
        /// <remarks>
        /// A null value is returned if no matching sample is found.
        /// </remarks>
        /// <param name="coordinates">The coordinates of the sample.</param>
        /// <returns>The run sample with the matching coordinates.</returns>
        public RunSample GetSample(SampleCoordinatesOnPlate coordinates)
        {
            RunSample sample = null;
            // coordinates must not be null, because GetRow reads coordinates.Row. When the row is
            // missing, the method returns null without asking any row for the column.
            RunRow row = this.GetRow(coordinates);

            if (null != row)
                sample = row.GetSampleByColumnId(coordinates.Column);

            return sample;
        }

        public RunRow GetRowById(RowId rowId)
        {
            return this.GetRowFromDictionary(rowId);
        }

        public RunRow GetRow(SampleCoordinatesOnPlate coordinates)
        {
            return this.GetRowFromDictionary(coordinates.Row);
        }

        /// <summary>
        /// Returns null for an unknown RowId instead of throwing.
        /// </summary>
        private RunRow GetRowFromDictionary(RowId rowId)
        {
            this.FillDictionary();
            if (this.runRowDictionary.ContainsKey(rowId))
                return this.runRowDictionary[rowId];
            else
                return null;
        }

        private void FillDictionary()
        {
            // The build and the subscription happen together, and only while the cache is null.
            // Each build therefore adds exactly one CollectionChanged handler, which
            // OnRunRowsCollectionChanged removes again.
            if (this.runRowDictionary == null)
            {
                this.runRows.CollectionChanged += this.OnRunRowsCollectionChanged;
                this.runRowDictionary = new Dictionary<RowId, RunRow>();
                // Dictionary.Add throws ArgumentException when two rows share a RowId. Every row
                // in RunRows must therefore have a distinct RowId for any row or sample lookup to
                // succeed.
                foreach (RunRow row in this.RunRows)
                    this.runRowDictionary.Add(row.RowId, row);
            }
        }

        /// <summary>
        /// Keeps the base class results first, then appends each row's own results, then those of
        /// the marker, alignment marker, method and calibration status. Nested objects left null
        /// are skipped rather than reported.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            foreach (RunRow row in this.RunRows)
                results.AddAllResults(row.Validate());

            if (null != this.MarkerPosition)
                results.AddAllResults(this.MarkerPosition.Validate());

            if (this.UsedAlignmentMarker != null)
                results.AddAllResults(this.UsedAlignmentMarker.Validate());

            if (this.AppliedMethod != null)
                results.AddAllResults(this.AppliedMethod.Validate());

            if (this.CalibrationStatus != null)
                results.AddAllResults(this.CalibrationStatus.Validate());
        }
    }
}
