namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Collections;
    using Messages = Welrevia.ObjectModel.Resources.Messages;

    /// <summary>
    /// This is a collection of table entries used to group related sample peaks.  This is an 
    /// ordered collection of TableEntry objects.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class ReferenceMarkerTable : ElectronicRecord
    {
        /// <summary>
        /// Logical key for reference marker table type.
        /// </summary>
        public const string TypeKey = "ReferenceMarkerTableType";

        /// <summary>
        /// Logical key for reference marker table method name.
        /// </summary>
        public const string MethodNameKey = "MethodName";

        /// <summary>
        /// Logical key for reference marker table CartridgeRun Date.
        /// </summary>
        public const string RunDateKey = "RunDate";

        /// <summary>
        /// Logical key for upper border.
        /// </summary>
        public const string YoungestRunDateKey = "YoungestRunDate";

        /// <summary>
        /// Logical key for lower border.
        /// </summary>
        public const string OldestRunDateKey = "OldestRunDate";

        /// <summary>
        /// Logical key for reference marker table Cartridge Id.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709",
            Justification = "Casing ID is allowed.")]
        public const string CartridgeIDKey = "CartridgeID";

        /// <summary>
        /// Logical key for reference marker table Cartridge Name.
        /// </summary>
        public const string CartridgeTypeNameKey = "CartridgeTypeName";

        /// <summary>
        /// Logical key for reference marker table Alignment Marker.
        /// </summary>
        public const string AlignmentMarkerKey = "AlignmentMarker";

#region Fields
        private WelreviaObservableList<ReferenceMarkerTableEntry> tableEntry;
        private string cartridgeId;
        private string cartridgeTypeName;
        private DateTime runDate;
        private string methodName;
        private AlignmentMarker alignmentMarker;
        private string calibrationProfileName;
        private RunMode referenceMarkerTableType;

        /// <summary>
        /// Expected Peaks used in RNAQC Analysis with addition Times
        /// </summary>
        private RnaExpectedPeaksWithTimes rnaExpectedPeaksWithTimes;
#endregion

#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceMarkerTable"/> class.
        /// </summary>
        public ReferenceMarkerTable()
        {
            this.tableEntry = new WelreviaObservableList<ReferenceMarkerTableEntry>(new List<ReferenceMarkerTableEntry>());
        }

#endregion

#region Properties
        /// <summary>
        /// Gets or sets RnaExpectedPeaksWithTimes which contains the peak to analyze against and the times which indicates
        /// the time when the expected peak is recieved by the detector
        /// </summary>
        /// <value>RnaExpectedPeaksWithTimes which contains the peak to analyze against and the times which indicates
        /// the time when the expected peak is recieved by the detector</value>
        public RnaExpectedPeaksWithTimes RnaExpectedPeaksWithTimes
        {
            get
            {
                return this.rnaExpectedPeaksWithTimes;
            }

            set
            {
                if (this.rnaExpectedPeaksWithTimes == value)
                {
                    return;
                }

                this.rnaExpectedPeaksWithTimes = value;
                this.OnPropertyChanged("RnaExpectedPeaksWithTimes");
            }
        }
        /// <summary>
        /// Gets or sets Name of calibration profile which was created from this ReferenceMarkerTable
        /// </summary>
        /// <value>Name of calibration profile which was created from this ReferenceMarkerTable</value>
        public string CalibrationProfileName
        {
            get
            {
                return this.calibrationProfileName;
            }

            set
            {
                if (this.calibrationProfileName == value)
                {
                    return;
                }

                this.calibrationProfileName = value;
                this.OnPropertyChanged("CalibrationProfileName");
            }
        }

        /// <summary>
        /// Gets the total concentration.
        /// </summary>
        public double TotalConcentration
        {
            get
            {
                double totalConcentration = 0;
                foreach (ReferenceMarkerTableEntry currentEntry in this.tableEntry)
                {
                    totalConcentration += currentEntry.Concentration;
                }

                return totalConcentration;
            }
        }

        /// <summary>
        /// Gets the table entries.
        /// </summary>
        public WelreviaObservableList<ReferenceMarkerTableEntry> TableEntry
        {
            get
            {
                return this.tableEntry;
            }
        }

        /// <summary>
        /// Gets or sets cartridge Id.
        /// </summary>
        public string CartridgeId
        {
            get
            {
                return this.cartridgeId;
            }

            set
            {
                if (this.cartridgeId != value)
                {
                    this.cartridgeId = value;
                    this.OnPropertyChanged("CartridgeId");
                }
            }
        }

        /// <summary>
        /// Gets or sets cartridge type name.
        /// </summary>
        public string CartridgeTypeName
        {
            get
            {
                return this.cartridgeTypeName;
            }

            set
            {
                if (this.cartridgeTypeName != value)
                {
                    this.cartridgeTypeName = value;
                    this.OnPropertyChanged("CartridgeTypeName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the run date.
        /// </summary>
        /// <value>The run date.</value>
        public DateTime RunDate
        {
            get
            {
                return this.runDate;
            }

            set
            {
                if (this.runDate != value)
                {
                    this.runDate = value;
                    this.OnPropertyChanged("RunDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the method does not include the version.
        /// </summary>
        /// <value>The name of the method does not include the version.</value>
        public string MethodName
        {
            get
            {
                return this.methodName;
            }

            set
            {
                if (this.methodName != value)
                {
                    this.methodName = value;
                    this.OnPropertyChanged("MethodName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alignment marker.
        /// </summary>
        /// <value>The alignment marker.</value>
        public AlignmentMarker AlignmentMarker
        {
            get
            {
                return this.alignmentMarker;
            }

            set
            {
                if (this.alignmentMarker != value)
                {
                    this.alignmentMarker = value;
                    this.OnPropertyChanged("AlignmentMarker");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the reference marker table.
        /// </summary>
        /// <value>The type of the reference marker table.</value>
        public RunMode ReferenceMarkerTableType
        {
            get
            {
                return this.referenceMarkerTableType;
            }

            set
            {
                if (this.referenceMarkerTableType == value)
                {
                    return;
                }

                this.referenceMarkerTableType = value;
                this.OnPropertyChanged("ReferenceMarkerTableType");
            }
        }
#endregion

#region Methods
        /// <summary>
        /// Converts the datetime into a logically keyable string.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>Formatted string.</returns>
        public static string StringizeDateTime(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMdd.HHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This method will do a deep clone based on the notion of a deep copy.
        /// It will make a copy of the complex class and its children, the children that are
        /// complex classes themselves are copied too.
        /// </summary>
        /// <returns>The deep cloned object</returns>
        public ReferenceMarkerTable DeepClone()
        {
            return (ReferenceMarkerTable)this.Clone();
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <returns>The descriptor.</returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor entityDescriptor = base.GetDescriptor();

            DescriptorEntry newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "ReferenceMarkerTableType";
            newDescriptorEntry.DescriptorValue = this.ReferenceMarkerTableType.ToString();
            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "MethodName";
            newDescriptorEntry.DescriptorValue = this.MethodName;
            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "RunDate";
            newDescriptorEntry.DescriptorValue =
                this.RunDate.ToString("yyyy-MM-dd HH:mm:ss zzz", CultureInfo.InvariantCulture);
            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "CartridgeID";
            newDescriptorEntry.DescriptorValue = this.CartridgeId;
            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "CartridgeTypeName";
            newDescriptorEntry.DescriptorValue = this.CartridgeTypeName;
            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            newDescriptorEntry = new DescriptorEntry();
            newDescriptorEntry.DescriptorKey = "AlignmentMarker";
            if (this.AlignmentMarker == null || this.AlignmentMarker.Name == null)
            {
                newDescriptorEntry.DescriptorValue = string.Empty;
            }
            else
            {
                newDescriptorEntry.DescriptorValue = this.AlignmentMarker.Name;
            }

            entityDescriptor.LogicalKeys.Add(newDescriptorEntry);

            return entityDescriptor;
        }

        /// <summary>
        /// Complexes the validation.
        /// </summary>
        /// <param name="results">The results.</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            if (TableEntry != null)
            {
                foreach (ReferenceMarkerTableEntry t in TableEntry)
                {
                    results.AddAllResults(t.Validate());
                }
            }

            if (AlignmentMarker != null)
            {
                results.AddAllResults(AlignmentMarker.Validate());
            }

            if (RunMode.Rna == ReferenceMarkerTableType)
            {
                if (null != RnaExpectedPeaksWithTimes)
                {
                    results.AddAllResults(RnaExpectedPeaksWithTimes.Validate());
                }
                else
                {
                    ValidationResult result = new ValidationResult(
                                                        Messages.ReferenceMarkerTable_RnaMode_ButNoRnaExpectedPeaksWithTimes,
                                                        this,
                                                        "RnaExpectedPeaksWithTimes",
                                                        string.Empty,
                                                        null);
                    results.AddResult(result);
                }
            }
        }
#endregion
    }
}
