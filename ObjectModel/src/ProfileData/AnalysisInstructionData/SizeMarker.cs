using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Collections;

using Welrevia.ObjectModel.Models.Utilities;


namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Defines the size marker.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    [HasSelfValidation]
    public class SizeMarker : ElectronicRecord
    {
        #region Properties

        /// <summary>
        /// Descriptor key for user defined SizeMarker type
        /// </summary>
        public const string TypeKey = "RunMode";

        /// <summary>
        /// Defines the size marker table.
        /// </summary>
        private MarkerTable sizeMarkerTable;

        /// <summary>
        /// Indicates if the size marker contains concentration or not.
        /// </summary>
        private bool containsConcentration;

        /// <summary>
        /// Indicates the original total concentration value.
        /// </summary>
        private double originalConcentration;

        /// <summary>
        /// Indicates the changed total concentration.
        /// </summary>
        private double changedTotalConcentration;

        /// <summary>
        /// Indicates whether the total concentration is changed or not.
        /// </summary>
        private bool isTotalConcentrationChanged;

        /// <summary>
        /// The run mode the size marker is defined for.
        /// </summary>
        private RunMode sizeMarkerType;


        /// <summary>
        /// Defines the RNA expected peaks.
        /// </summary>
        private RnaExpectedPeaks rnaExpectedPeaks;

        private int maxSizeMarkerTableEntries;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SizeMarker"/> class.
        /// </summary>
        public SizeMarker()
        {
            LicenseManager.Validate(typeof(SizeMarker));

            this.sizeMarkerTable = new MarkerTable();
            this.maxSizeMarkerTableEntries = 50000;

        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The RNA expected peaks associated with the size marker.
        /// </summary>
        public RnaExpectedPeaks RnaExpectedPeaks
        {
            get
            {
                return this.rnaExpectedPeaks;
            }

            set
            {
                if (this.rnaExpectedPeaks != value)
                {
                    this.rnaExpectedPeaks = value;
                    this.OnPropertyChanged("RnaExpectedPeaks");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [contains concentration].
        /// </summary>
        /// <value><c>true</c> if [contains concentration]; otherwise, <c>false</c>.</value>
        public bool ContainsConcentration
        {
            get
            {
                return this.containsConcentration;
            }

            set
            {
                if (this.containsConcentration != value)
                {
                    this.containsConcentration = value;
                    this.OnPropertyChanged("ContainsConcentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Original Concentration value edited in Size Marker Load View.
        /// </summary>
        /// <value>The Original Concentration value.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "Global_Concentration", MessageTemplateResourceType = typeof(Messages))]
        public double OriginalConcentration
        {
            get
            {
                return this.originalConcentration;
            }

            set
            {
                if (this.originalConcentration != value)
                {
                    this.originalConcentration = value;
                    this.OnPropertyChanged("OriginalConcentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Concentration value edited in Size Marker Load View.
        /// </summary>
        /// <value>The Concentration value.</value>
        [RangeValidator(0.0, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "Global_Concentration", MessageTemplateResourceType = typeof(Messages))]
        public double ChangedTotalConcentration
        {
            get
            {
                return this.changedTotalConcentration;
            }

            set
            {
                if (this.changedTotalConcentration != value)
                {
                    this.changedTotalConcentration = value;
                    this.OnPropertyChanged("ChangedTotalConcentration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is total concentration changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is total concentration changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsTotalConcentrationChanged
        {
            get
            {
                return this.isTotalConcentrationChanged;
            }

            set
            {
                if (this.isTotalConcentrationChanged != value)
                {
                    this.isTotalConcentrationChanged = value;
                    this.OnPropertyChanged("IsTotalConcentrationChanged");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Size marker.
        /// </summary>
        /// <value>The size marker.</value>
        public MarkerTable SizeMarkerTable
        {
            get
            {
                return this.sizeMarkerTable;
            }

            set
            {
                if (this.sizeMarkerTable != value)
                {
                    this.sizeMarkerTable = value;
                    this.OnPropertyChanged("SizeMarkerTable");
                }
            }
        }

        /// <summary>
        /// Defines wether the size marker is a user defined or instrument defined
        /// </summary>
        public RunMode SizeMarkerType
        {
            get
            {
                return this.sizeMarkerType;
            }
            set
            {
                if (value == this.sizeMarkerType) return;
                this.sizeMarkerType = value;
                this.OnPropertyChanged("SizeMarkerType");
            }
        }

        #endregion Properties

        #region Private ReadOnly Properties

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The error message.</value>
        private string ErrorMessage
        {
            get
            {
                return StringFormatter.Format(Messages.SizeMarker_TableEntries, this.maxSizeMarkerTableEntries);
            }
        }

        #endregion Private ReadOnly Properties

        #region Methods
        /// <summary>
        /// This method is used to validate the entire table values.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation, SuppressMessage("Microsoft.Usage", "CA1801", Justification = "The parameter results is mandatory for self validation; please remove the SuppressMessage if the param is used within the methods body.")]
        public void CheckForErrors(ValidationResults results)
        {
            if (RetrofitConstants.RetrofitApplied)
            {
                MarkerTableEntry boundaryMarkerEntry = null;
                MarkerTableEntry lastMarkerEntry = null;
                bool isErrorEntry = false;
                int limitSize = -1;
                int boundryMarkerEntryOffset = 0;

                if(this.SizeMarkerTable == null || this.SizeMarkerTable.TableEntry.Count == 0)
                    return;

                int actualEntriesCount = this.SizeMarkerTable.TableEntry.Count;

                if (this.SizeMarkerTable.TableEntry[0].IsAlignmentMarkerEntry == true)
                    boundaryMarkerEntry = this.SizeMarkerTable.TableEntry[0];
                if (boundaryMarkerEntry != null)
                    boundryMarkerEntryOffset = 1;

                if (this.SizeMarkerTable.TableEntry[actualEntriesCount - 1].IsAlignmentMarkerEntry == true)
                    lastMarkerEntry = this.SizeMarkerTable.TableEntry[actualEntriesCount - 1];

                for (int index = 0; index < this.SizeMarkerTable.TableEntry.Count; index++)
                {
                    ValidationResults localResults = new ValidationResults();
                    isErrorEntry = false;

                    //check if the maximum number of size marker entries is exceeded.
                    if (index >= this.maxSizeMarkerTableEntries + boundryMarkerEntryOffset && this.SizeMarkerTable.TableEntry[index].IsAlignmentMarkerEntry == false)
                    {
                        localResults.AddResult(new ValidationResult(this.ErrorMessage, this, "Size", string.Empty, null));
                        isErrorEntry = true;
                    }

                    //Check for duplicate size marker
                    for (int index1 = 0; index1 < this.SizeMarkerTable.TableEntry.Count; index1++)
                        if (index != index1 && (this.SizeMarkerTable.TableEntry[index].Size == this.SizeMarkerTable.TableEntry[index1].Size))
                        {
                            localResults.AddResult(new ValidationResult(Messages.Str_Duplicates_NotAllowed, this, "Size", string.Empty, null));
                            isErrorEntry = true;
                            break;
                        }

                    //check for alignment portion
                    if (this.SizeMarkerTable.TableEntry[index].IsAlignmentMarkerEntry == false && boundaryMarkerEntry != null)
                    {
                        if (this.SizeMarkerTable.TableEntry[index].Size <= boundaryMarkerEntry.Size)
                        {
                            localResults.AddResult(new ValidationResult(Messages.Str_AlignmentMarker_Limit_Exceeded, this, "Size", string.Empty, null));
                            isErrorEntry = true;
                        }
                        if (lastMarkerEntry != null && this.SizeMarkerTable.TableEntry[index].Size >= lastMarkerEntry.Size)
                        {
                            localResults.AddResult(new ValidationResult(Messages.Str_AlignmentMarker_Limit_Exceeded, this, "Size", string.Empty, null));
                            isErrorEntry = true;
                        }
                    }

                    //Montonically increasing
                    if (this.SizeMarkerTable.TableEntry[index].Size > limitSize)
                        limitSize = this.SizeMarkerTable.TableEntry[index].Size;
                    else
                    {
                        localResults.AddResult(new ValidationResult(Messages.Str_SizeMarker_MonotonicallyIncreasing, this, "Size", string.Empty, null));
                        isErrorEntry = true;
                    }

                    //set the error result for the current entry
                    if (isErrorEntry)
                        this.SizeMarkerTable.TableEntry[index].SetExternalValidationResult(this, localResults);
                    else
                        this.SizeMarkerTable.TableEntry[index].SetExternalValidationResult(this, null);
                }
            }
         }

        /// <summary>
        /// To Check if the concentration values are Zero
        /// </summary>
        /// <param name="results">Validation Result</param>
        [SelfValidation]
        public void CheckForConcentration(ValidationResults results)
        {
            double totalConcentrationInTable = 0.0;
            WelreviaObservableList<MarkerTableEntry> markerTableEntries = new WelreviaObservableList<MarkerTableEntry>(new System.Collections.Generic.List<MarkerTableEntry>());
            markerTableEntries = this.SizeMarkerTable.TableEntry;
            foreach (MarkerTableEntry markerEntry in markerTableEntries)
            {
                if (!markerEntry.IsAlignmentMarkerEntry)
                {
                    totalConcentrationInTable += markerEntry.Concentration;
                }
            }
            if (totalConcentrationInTable != 0 && this.OriginalConcentration == 0)
            {
                results.AddResult(new ValidationResult(Messages.Str_Zero_Conc_NotAllowed, this, "Concentration", string.Empty, null));
            }
        }

        /// <summary>
        /// Creates a deep clone object.
        /// </summary>
        /// <returns></returns>
        public SizeMarker DeepClone()
        {
            return (SizeMarker)this.Clone();
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <returns>The Entity Descriptor</returns>
        /// <value>The descriptor.</value>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor descriptor = base.GetDescriptor();
            DescriptorEntry entry = new DescriptorEntry();
            entry.DescriptorKey = TypeKey;
            entry.DescriptorValue = this.SizeMarkerType.ToString();
            descriptor.LogicalKeys.Add(entry);
            return descriptor;
        }

        /// <summary>
        /// Check at an object level.
        /// </summary>
        /// <param name="results">Results collector.</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            if (this.SizeMarkerTable != null)
                results.AddAllResults(this.SizeMarkerTable.Validate());

            if (this.RnaExpectedPeaks != null)
            {
                results.AddAllResults(this.RnaExpectedPeaks.Validate());               
            }
        }


        /// <summary>
        /// To Check that the RNA Expected Peak Sizes are within the Power Load Marker Size ranges.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation, SuppressMessage("Microsoft.Usage", "CA1801", Justification = "The parameter results is mandatory for self validation; please remove the SuppressMessage if the param is used within the methods body.")]
        public void CheckRnaExpectedPeakSizes(ValidationResults results)
        {
            if (RetrofitConstants.RetrofitApplied && this.SizeMarkerTable != null && RunMode.Rna == this.SizeMarkerType && this.RnaExpectedPeaks != null)
            {
                ValidationResults localResults = new ValidationResults();

                MarkerTable markerTable = new MarkerTable();

                foreach (MarkerTableEntry markerTableEntry in this.SizeMarkerTable.TableEntry)
                    if (!markerTableEntry.IsAlignmentMarkerEntry) markerTable.TableEntry.Add(markerTableEntry);

                MarkerTableEntry minEntry = markerTable.GetMinEntry();
                if (minEntry != null)
                {
                    if (this.RnaExpectedPeaks.Peak18SSize < minEntry.Size)
                    {
                        string message = StringFormatter.Format(Messages.RnaExpectedPeaks_Peak18SSize_ExceedsLowerSizeMarkerLimit, this.RnaExpectedPeaks.Peak18SSize, minEntry.Size);
                        localResults.AddResult(new ValidationResult(message, this.RnaExpectedPeaks, "Peak18SSize", string.Empty, null));
                    }

                    if (this.RnaExpectedPeaks.Peak28SSize < minEntry.Size)
                    {
                        string message = StringFormatter.Format(Messages.RnaExpectedPeaks_Peak28SSize_ExceedsLowerSizeMarkerLimit, this.RnaExpectedPeaks.Peak28SSize, minEntry.Size);
                        localResults.AddResult(new ValidationResult(message, this.RnaExpectedPeaks, "Peak28SSize", string.Empty, null));
                    }
                }

                MarkerTableEntry maxEntry = markerTable.GetMaxEntry();
                if (maxEntry != null)
                {
                    if (this.RnaExpectedPeaks.Peak18SSize > maxEntry.Size)
                    {
                        string message = StringFormatter.Format(Messages.RnaExpectedPeaks_Peak18SSize_ExceedsUpperSizeMarkerLimit, this.RnaExpectedPeaks.Peak18SSize, maxEntry.Size);
                        localResults.AddResult(new ValidationResult(message, this.RnaExpectedPeaks, "Peak18SSize", string.Empty, null));
                    }

                    if (this.RnaExpectedPeaks.Peak28SSize > maxEntry.Size)
                    {
                        string message = StringFormatter.Format(Messages.RnaExpectedPeaks_Peak28SSize_ExceedsUpperSizeMarkerLimit, this.RnaExpectedPeaks.Peak28SSize, maxEntry.Size);
                        localResults.AddResult(new ValidationResult(message, this.RnaExpectedPeaks, "Peak28SSize", string.Empty, null));
                    }
                }                

                this.RnaExpectedPeaks.SetExternalValidationResult(this, localResults);

            }
        }

        /// <summary>
        /// Set the Max Size Marker Table entries, this method is required for the retrofit setting.
        /// </summary>       
        public void SetMaxSizeMarkerTableEntries(int maxEntries)
        {
            this.maxSizeMarkerTableEntries = maxEntries;
        }
        #endregion Methods
    }
}
