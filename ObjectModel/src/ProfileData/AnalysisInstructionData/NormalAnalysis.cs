/*
 * Holds the marker choice for an analysis and validates it against the chosen MarkerMode.
 * SideBySide uses a SizeMarker plus an AlignmentMarker, ReferencMarkerTable uses
 * MatchedReferenceMarkerTable, and NoMarker uses neither; ClearUnusedData drops the data the
 * current mode does not use. The SelfValidation methods and ComplexValidation add their findings
 * to a shared ValidationResults, and all except ComplexValidation do nothing unless
 * HasProperSerialNumber is true. No reference table entry limit applies until
 * SetMaxReferenceMarkerTableEntries is called. CheckSizeMarkerLimits runs the size marker check on
 * demand and returns plain message texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Defines the base abstact object for a normal analysis (adding a MarkerProfile to the inherited abstract analysis)
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    [HasSelfValidation()]

    public abstract class NormalAnalysis : MarkerProfile
    {
        /// <summary>
        /// Used only when MarkerMode is ReferencMarkerTable; ClearUnusedData nulls it in SideBySide
        /// and NoMarker modes.
        /// </summary>
        private ReferenceMarkerTable matchedReferenceMarkerTable;
        private MarkerMode markerMode;
        /// <summary>
        /// Used in SideBySide mode; its table entries are checked for duplicate sizes and against
        /// the alignment peaks.
        /// </summary>
        private SizeMarker sizeMarker;
        /// <summary>
        /// Its MarkerTable entries give the one or two peak sizes that size marker entries must lie
        /// strictly between; ClearUnusedData never clears it.
        /// </summary>
        private AlignmentMarker alignmentMarker;
        /// <summary>
        /// Highest allowed count of reference table entries, not counting a leading alignment
        /// marker entry; honoured only once isMaxReferenceMarkerTableEntries is set.
        /// </summary>
        private int maxReferenceMarkerTableEntries;
        /// <summary>
        /// Stays false until SetMaxReferenceMarkerTableEntries is called, so by default no entry
        /// limit is enforced.
        /// </summary>
        private bool isMaxReferenceMarkerTableEntries;

        protected NormalAnalysis()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the Matched ReferenceMarkerTable.
        /// </summary>
        /// <value>The matched ReferenceMarker Table.</value>
        public ReferenceMarkerTable MatchedReferenceMarkerTable
        {
            get { return matchedReferenceMarkerTable; }
            set
            {
                // Notifies listeners only when != reports a change, so assigning the same table
                // again raises no event; the other setters follow the same pattern.
                if (matchedReferenceMarkerTable != value)
                {
                    matchedReferenceMarkerTable = value;
                    OnPropertyChanged(() => this.MatchedReferenceMarkerTable);
                }
            }
        }

        /// <summary>
        /// Gets or sets the MarkerMode.
        /// </summary>
        /// <value>The MarkerMode.</value>
        public MarkerMode MarkerMode
        {
            get { return markerMode; }
            set
            {
                if (markerMode != value)
                {
                    markerMode = value;
                    OnPropertyChanged(() => this.MarkerMode);
                }
            }
        }

        /// <summary>
        /// Gets or sets the SizeMarker.
        /// </summary>
        /// <value>The SizeMarker.</value>
        public SizeMarker SizeMarker
        {
            get { return sizeMarker; }
            set
            {
                if (sizeMarker != value)
                {
                    sizeMarker = value;
                    OnPropertyChanged(() => this.SizeMarker);
                }
            }
        }

        /// <summary>
        /// Gets or sets the AlignmentMarker.
        /// </summary>
        /// <value>The AlignmentMarker.</value>
        public AlignmentMarker AlignmentMarker
        {
            get { return alignmentMarker; }
            set
            {
                if (alignmentMarker != value)
                {
                    alignmentMarker = value;
                    OnPropertyChanged(() => this.AlignmentMarker);
                }
            }
        }

        /// <summary>
        /// ClearUnusedData of this instance.
        /// </summary>
        public override void ClearUnusedData()
        {
            // Drops whatever the current mode does not use, going through the property setters so
            // change notifications are raised. SideBySide keeps the size and alignment markers,
            // ReferencMarkerTable keeps the table, and NoMarker keeps neither. AlignmentMarker is
            // left as is in every case, and any other mode value changes nothing.
            switch (this.MarkerMode)
            {
                case MarkerMode.SideBySide:
                    this.MatchedReferenceMarkerTable = null;
                    break;

                case MarkerMode.ReferencMarkerTable:
                    this.SizeMarker = null;
                    break;

                case MarkerMode.NoMarker:
                    this.MatchedReferenceMarkerTable = null;
                    this.SizeMarker = null;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Checks for marker selection in normal analysis
        /// </summary>
        /// <param name="results">results</param>
        [SelfValidation()]
        public void CheckForMarkerSelection(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // In SideBySide mode each marker must be present with a non-empty Name, and each
            // missing marker gives its own result. In ReferencMarkerTable mode the matched table
            // must be present and named. Other modes add nothing.
            if (HasProperSerialNumber)
            {
                if (this.MarkerMode == MarkerMode.SideBySide)
                {
                    if (this.SizeMarker == null || string.IsNullOrEmpty(this.SizeMarker.Name))
                        results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.SizeMarkerNotSelected_txt, this, this.GetPropertyName(() => this.SizeMarker), string.Empty, null));

                    if (this.AlignmentMarker == null || string.IsNullOrEmpty(this.AlignmentMarker.Name))
                        results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.AlignmentMarkerNotSelected_txt, this, this.GetPropertyName(() => this.AlignmentMarker), string.Empty, null));
                }

                if (this.MarkerMode == MarkerMode.ReferencMarkerTable)
                    if (MatchedReferenceMarkerTable == null || string.IsNullOrEmpty(MatchedReferenceMarkerTable.Name))
                        results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.ReferenceMarkerNotSelected_txt, this, this.GetPropertyName(() => this.MatchedReferenceMarkerTable), string.Empty, null));
            }
        }

        /// <summary>
        ///  Checks for alignment marker.(Sample and Corresponding Alignment marker table consistency)
        /// </summary>
        /// <param name="results">results</param>
        [SelfValidation()]
        public void CheckForAlignmentMarkerTableConsistency(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // The peak count must match the declared type: OnePeaks needs exactly one table entry
            // and TwoPeaks exactly two. A mismatch reports WrongAlignmentPeaks against
            // AlignmentMarker. If the marker or its table is null, nothing is checked.
            if (!HasProperSerialNumber)
                return;

            if (this.AlignmentMarker != null && this.AlignmentMarker.MarkerTable != null)
            {
                if (this.AlignmentMarker.AlignmentMarkerType == ObjectModel.Models.ProfileData.AnalysisInstructionData.Peaks.OnePeaks && this.AlignmentMarker.MarkerTable.TableEntry.Count != 1)
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.WrongAlignmentPeaks_txt, this, this.GetPropertyName(() => this.AlignmentMarker), string.Empty, null));

                if (this.AlignmentMarker.AlignmentMarkerType == ObjectModel.Models.ProfileData.AnalysisInstructionData.Peaks.TwoPeaks && this.AlignmentMarker.MarkerTable.TableEntry.Count != 2)
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.WrongAlignmentPeaks_txt, this, this.GetPropertyName(() => this.AlignmentMarker), string.Empty, null));
            }
        }

        /// <summary>
        /// Checks for Maximum Reference Marker Table Entries
        /// </summary>
        /// <param name="results">results</param>
        [SelfValidation()]
        public void CheckForRefMarkerMaxNoOfEntryLimits(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            if (HasProperSerialNumber)
            {
                if (this.MarkerMode.Equals(MarkerMode.ReferencMarkerTable))
                {
                    // Applies only in ReferencMarkerTable mode, after a limit has been set, and
                    // when the table holds more entries than the limit.
                    if (MatchedReferenceMarkerTable != null && MatchedReferenceMarkerTable.TableEntry != null && isMaxReferenceMarkerTableEntries
                        && MatchedReferenceMarkerTable.TableEntry.Count > maxReferenceMarkerTableEntries)
                    {
                        // A leading alignment marker entry does not count toward the limit, so the
                        // scan starts one place later. Example: with limit 3, six entries and
                        // entry 0 an alignment entry, i runs from 4 to 5. Every entry in that
                        // range that is not itself an alignment entry is flagged.
                        for (int i = maxReferenceMarkerTableEntries + (MatchedReferenceMarkerTable.TableEntry[0].IsAlignmentMarkerEntry ? 1 : 0); i < MatchedReferenceMarkerTable.TableEntry.Count; i++)
                        {
                            if (!MatchedReferenceMarkerTable.TableEntry[i].IsAlignmentMarkerEntry)
                            {
                                // Each flagged entry gets its own result set. That set is attached
                                // to the entry through SetExternalValidationResult and also copied
                                // into the caller's results.
                                ValidationResults externalResults = new ValidationResults();
                                externalResults.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.ReferenceMarker_TableEntries, this, this.GetPropertyName(() => this.MatchedReferenceMarkerTable), string.Empty, null));
                                MatchedReferenceMarkerTable.TableEntry[i].SetExternalValidationResult(this, externalResults);
                                results.AddAllResults(externalResults);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the size marker entries overlap with the alignment marker.
        /// This is ment to be called from outside using the public method.
        /// </summary>
        /// <returns>List</returns>
        public List<string> CheckSizeMarkerLimits()
        {
            // Runs the side-by-side check outside the validation framework and keeps only the
            // message texts. The list is empty when nothing fails, when the mode is not
            // SideBySide, or when no SizeMarker is set.
            Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();
            this.CheckSizeMarkerWithAlignmentMarker(results);

            List<string> returnValue = new List<string>();
            foreach (Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult validationResult in results)
            {
                returnValue.Add(validationResult.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// Checks if the size marker entries overlap with the alignment marker.
        /// </summary>
        /// <param name="results">results</param>
        [SelfValidation()]
        public void CheckSizeMarkerWithAlignmentMarker(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            if (!HasProperSerialNumber)
                return;

            // if this is not true return and do not check because the validation only needs to run for side by side markers
            if (this.MarkerMode != MarkerMode.SideBySide)
                return;

            // Bounds come from the alignment marker: a start for one peak, and a start and end for
            // two. With no alignment marker or any other peak count, both stay null and only
            // duplicates are checked.
            MarkerTableEntry startAlignmentMarkerTableEntry = null;
            MarkerTableEntry endAlignmentMarkerTableEntry = null;

            // Once set, it stays true for the remaining iterations of the loop.
            bool isAnyValidationFailed = false;

            //Cannot do Alignment marker Check if no size marker is present
            if (this.SizeMarker == null)
            {
                return;
            }

            int numberOfAlignmentMarkerPeaks = 0;
            if (this.AlignmentMarker != null)
            {
                numberOfAlignmentMarkerPeaks = this.AlignmentMarker.MarkerTable.TableEntry.Count;
            }

            if (numberOfAlignmentMarkerPeaks == 1)
            {
                startAlignmentMarkerTableEntry = this.AlignmentMarker.MarkerTable.TableEntry[0];
            }
            else if (numberOfAlignmentMarkerPeaks == 2)
            {
                startAlignmentMarkerTableEntry = this.AlignmentMarker.MarkerTable.TableEntry[0];
                endAlignmentMarkerTableEntry = this.AlignmentMarker.MarkerTable.TableEntry[1];
            }

            ValidationResults externalResults;

            // For each size entry, results are collected in a fresh set and added to the caller's
            // results once any failure has been seen.
            for (int i = 0; i < this.SizeMarker.SizeMarkerTable.TableEntry.Count; i++)
            {
                externalResults = new ValidationResults();
                for (int j = 0; j < this.SizeMarker.SizeMarkerTable.TableEntry.Count; j++)
                {
                    // Compares entry i with every other entry, so a duplicated size is reported
                    // once per copy. Example: sizes 100, 100 and 200 give one result for entry 0
                    // and one for entry 1.
                    if (i != j && this.SizeMarker.SizeMarkerTable.TableEntry[i].Size == this.SizeMarker.SizeMarkerTable.TableEntry[j].Size)
                    {
                        externalResults.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(Welrevia.ObjectModel.Resources.Messages.Str_Duplicates_NotAllowed, this, this.GetPropertyName(() => this.SizeMarker), string.Empty, null));
                        isAnyValidationFailed = true;
                    }
                }

                if (startAlignmentMarkerTableEntry != null)
                {
                    int sizeMarkerEntry = this.SizeMarker.SizeMarkerTable.TableEntry[i].Size;

                    // Size entries must lie strictly above the start peak and strictly below the
                    // end peak. Example: with peaks 35 and 500, an entry of 35 fails the start
                    // check, 500 fails the end check, and 36 to 499 pass.
                    if (sizeMarkerEntry <= startAlignmentMarkerTableEntry.Size)
                    {
                        string message = StringFormatter.Format(Messages.NormalAnalysis_SizeMarkerEntryExceedsAlignmentMarker_Start, sizeMarkerEntry, startAlignmentMarkerTableEntry.Size);
                        externalResults.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(message, this, this.GetPropertyName(() => this.SizeMarker), string.Empty, null));
                        isAnyValidationFailed = true;
                    }

                    if (endAlignmentMarkerTableEntry != null && (sizeMarkerEntry >= endAlignmentMarkerTableEntry.Size))
                    {
                        string message = StringFormatter.Format(Messages.NormalAnalysis_SizeMarkerEntryExceedsAlignmentMarker_End, sizeMarkerEntry, endAlignmentMarkerTableEntry.Size);
                        externalResults.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(message, this, this.GetPropertyName(() => this.SizeMarker), string.Empty, null));
                        isAnyValidationFailed = true;
                    }
                }
                if (isAnyValidationFailed)
                    results.AddAllResults(externalResults);
            }
        }

        protected override void ComplexValidation(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            base.ComplexValidation(results);

            // After the base checks, adds the SizeMarker's own validation only while it is in use,
            // that is in SideBySide mode.
            if (this.SizeMarker != null && this.MarkerMode == MarkerMode.SideBySide)
                results.AddAllResults(this.SizeMarker.Validate());
        }

        /// <summary>
        /// Sets the max reference marker table entries.
        /// </summary>
        /// <param name="maxEntrySize">Size of the max entry.</param>
        public void SetMaxReferenceMarkerTableEntries(int maxEntrySize)
        {
            // Turns the limit on, and nothing in this class turns it off again. The value is used
            // as given, so 0 flags every entry that is not an alignment entry.
            this.maxReferenceMarkerTableEntries = maxEntrySize;
            isMaxReferenceMarkerTableEntries = true;
        }
    }
}
