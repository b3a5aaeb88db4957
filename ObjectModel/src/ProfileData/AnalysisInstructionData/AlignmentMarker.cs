namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Internationalization;
    using Messages = Welrevia.ObjectModel.Resources.Messages;

    /// <summary>
    /// This is a unique identifier used to track analysis results.  One method's run result per alignment marker type is allowed.  
    /// Any method with a replicate, repeat, sibling, version, or sub-name must have a unique alignment marker type.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class AlignmentMarker : ElectronicRecord
    {
        #region Fields
        /// <summary>
        /// Unique logical key for alignment marker type.
        /// </summary>
        public const string TypeKey = "AlignmentMarkerType";

        private Peaks alignmentMarkerType;

        private MarkerTable markerTable;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlignmentMarker"/> class.
        /// </summary>
        public AlignmentMarker()
            : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the marker table.
        /// </summary>
        /// <value>The marker table.</value>
        public MarkerTable MarkerTable
        {
            get
            {
                return this.markerTable;
            }

            set
            {
                if (this.markerTable != value)
                {
                    this.markerTable = value;
                    this.OnPropertyChanged("MarkerTable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alignment marker type.
        /// </summary>
        /// <value>The alignment marker type.</value>
        public Peaks AlignmentMarkerType
        {
            get
            {
                return this.alignmentMarkerType;
            }

            set
            {
                if (value != this.alignmentMarkerType)
                {
                    this.alignmentMarkerType = value;
                    this.OnPropertyChanged("AlignmentMarkerType");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method will do a deep clone based on the notion of a deep copy.
        /// It will make a copy of the complex class and its children, the children that are 
        /// complex classes themselves are copied too.  
        /// </summary>
        /// <returns>The deep cloned object</returns>
        public AlignmentMarker DeepClone()
        {
            return (AlignmentMarker)this.Clone();
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <returns>The descriptor.</returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor entityDescriptor = base.GetDescriptor();

            DescriptorEntry e1 = new DescriptorEntry();
            e1.DescriptorKey = "AlignmentMarkerType";
            e1.DescriptorValue = this.AlignmentMarkerType.ToString();
            entityDescriptor.LogicalKeys.Add(e1);

            return entityDescriptor;
        }

        /// <summary>
        /// This rule checks that the alignment marker type is either one peak or two peaks.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation]
        public void CheckAllowedTypes(ValidationResults results)
        {
            if (Peaks.OnePeaks != this.AlignmentMarkerType && Peaks.TwoPeaks != this.AlignmentMarkerType)
            {
                string message = StringFormatter.Format(Messages.AlignmentMarker_UnsupportedType, this.AlignmentMarkerType);
                results.AddResult(new ValidationResult(message, this, "AlignmentMarkerType", string.Empty, null));
            }
        }

        /// <summary>
        /// This rule currently checks that one peak alignment markers only have one entry, 
        /// and two peak alignment markers only have 2 entries.  
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation]
        public void CheckConsistentNumberOfEntries(ValidationResults results)
        {
            if (this.MarkerTable != null)
            {
                int tableSize = this.MarkerTable.TableEntry.Count;
                if (Peaks.OnePeaks == this.AlignmentMarkerType)
                {
                    if (1 == tableSize)
                    {
                        return;
                    }

                    string message = StringFormatter.Format(Messages.AlignmentMarker_OnePeaksMismatchTableSize, Peaks.OnePeaks, tableSize);
                    results.AddResult(new ValidationResult(message, this, "AlignmentMarkerType", string.Empty, null));
                }
                else if (Peaks.TwoPeaks == this.AlignmentMarkerType)
                {
                    if (2 != tableSize)
                    {
                        string message = StringFormatter.Format(Messages.AlignmentMarker_TwoPeaksMismatchTableSize, Peaks.TwoPeaks, tableSize);
                        results.AddResult(new ValidationResult(message, this, "AlignmentMarkerType", string.Empty, null));
                    }
                }
            }
        }

        /// <summary>
        /// This rule currently checks that alignment markers being actual alignment markers
        /// are flagged with MarkerTableEntry.IsAlignmentMarkerEntry == true.
        /// </summary>
        /// <param name="results">The results.</param>
        [SelfValidation]
        public void CheckAlignmentMarkerEntries(ValidationResults results)
        {
            if (this.MarkerTable != null)
            {
                int tableSize = this.MarkerTable.TableEntry.Count;
                for (int i = 0; i < tableSize; i++)
                {
                    MarkerTableEntry entry = this.MarkerTable.TableEntry[i];
                    if (!entry.IsAlignmentMarkerEntry)
                    {
                        string message = StringFormatter.Format(
                            Messages.AlignmentMarker_MarkerEntryNotMarkedAsAlignmentMarkerEntry, i + 1);
                        results.AddResult(new ValidationResult(message, this, "AlignmentMarkerType", string.Empty, null));
                    }
                }
            }
        }

        /// <summary>
        /// Override to perform complex validation.
        /// </summary>
        /// <param name="results">The results.</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            if (this.MarkerTable != null)
            {
                results.AddAllResults(this.MarkerTable.Validate());
            }
        }

        #endregion
    }
}
