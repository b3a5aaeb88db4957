using System;
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Collections;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Messages = Welrevia.ObjectModel.Resources.Messages;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// BinaryPeakDefinition will be a list of entries for either Reltime or Size  
    /// </summary>
    [Serializable]
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    [HasSelfValidation]
    public class BinaryPeakDefinitionTable : ElectronicRecord
    {
        /// <summary>
        /// BinaryPeakDefinitionTable Type Entry Key in Descriptor Entry Map.
        /// </summary>
        public const string BinaryPeakTableTypeKey = "Type";

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryPeakDefinitionTable"/> class.
        /// </summary>
        public BinaryPeakDefinitionTable()
        {
            LicenseManager.Validate(typeof(BinaryPeakDefinitionTable));
            
            peakList = new WelreviaObservableList<BinaryPeakDefinitionEntry>(new List<BinaryPeakDefinitionEntry>());
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <returns>EntityDescriptor </returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor descriptor = base.GetDescriptor();
            DescriptorEntry key = new DescriptorEntry();
            key.DescriptorKey = R.TypeKey;
            key.DescriptorValue = BinaryPeakTableType.ToString();
            descriptor.LogicalKeys.Add(key);
            return descriptor;
        }

        private BinaryPeakTableType binaryPeakTableType;
        /// <summary>
        /// Gets or sets the type of the peak window using binary peak.
        /// </summary>
        /// <value>The peak window type binary peak.</value>
        public BinaryPeakTableType BinaryPeakTableType
        {
            get
            {
                return binaryPeakTableType;
            }

            set
            {
                if (binaryPeakTableType != value)
                {
                    binaryPeakTableType = value;
                    OnPropertyChanged(R.BinaryPeakTableType);
                }
            }
        }

        private WelreviaObservableList<BinaryPeakDefinitionEntry> peakList;
        /// <summary>
        /// Gets the peak list.
        /// </summary>
        /// <value>The peak list.</value>
        public WelreviaObservableList<BinaryPeakDefinitionEntry> PeakList
        {
            get
            {
                return peakList;
            }
        }

        /// <summary>
        /// Allows the clone to be copied.
        /// </summary>
        /// <returns>The clone.</returns>
        public BinaryPeakDefinitionTable DeepClone()
        {
            return (BinaryPeakDefinitionTable)Clone();
        }

        /// <summary>
        /// Gets the comparer for the list based upon type.
        /// </summary>
        /// <returns>Comparer</returns>
        public BinaryPeakDefinitionEntryComparer GetComparer()
        {
            return new BinaryPeakDefinitionEntryComparer();
        }

        /// <summary>
        /// Sorts the list.
        /// </summary>
        public void Sort() 
        {
            PeakList.Sort(GetComparer());
        }

        /// <summary>
        /// External self Validation for duplicate checks
        /// </summary>
        /// <param name="results">validation results</param>
        [SelfValidation]
        public void CheckIfListOfRowsContainsDuplicates(ValidationResults results)
        {
            bool foundDuplicate = false;

            if (PeakList == null || PeakList.Count == 0)
            {
                return;
            }

            for (int outerIndex = 0; outerIndex < PeakList.Count; outerIndex++)
            {
                ValidationResults rowResults = new ValidationResults();
                for (int innerIndex = 0; innerIndex < PeakList.Count; innerIndex++)
                {
                    if (outerIndex == innerIndex)
                    {
                        continue;
                    }

                    if (BinaryPeakTableType == BinaryPeakTableType.Size)
                    {
                        if (((BinaryPeakDefinitionSizeEntry) PeakList[outerIndex]).Size == ((BinaryPeakDefinitionSizeEntry) PeakList[innerIndex]).Size)
                        {
                            rowResults.AddResult(new ValidationResult(Messages.Str_Duplicates_NotAllowed, this, R.PeakListSizeKey, string.Empty, null));
                            foundDuplicate = true;
                            break;
                        }
                    }
                    else
                    {
                        if (((BinaryPeakDefinitionReltimeEntry)PeakList[outerIndex]).Reltime == ((BinaryPeakDefinitionReltimeEntry)PeakList[innerIndex]).Reltime)
                        {
                            rowResults.AddResult(new ValidationResult(Messages.Str_Duplicates_NotAllowed, this, R.PeakListReltimeKey, string.Empty, null));
                            foundDuplicate = true;
                            break;
                        }             
                    }
                }

                if (foundDuplicate)
                {
                    results.AddAllResults(rowResults);
                    PeakList[outerIndex].SetExternalValidationResult(this, rowResults);
                }
                else
                {
                    PeakList[outerIndex].SetExternalValidationResult(this, null);
                }
            }
        }

        /// <summary>
        /// additional validation to build an exhaustive list of validation problems
        /// </summary>
        /// <param name="results">the validation result object</param>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            for (int index = 0; index < PeakList.Count; index++)
            {
                results.AddAllResults(PeakList[index].Validate());
            }
        }
    }
}
