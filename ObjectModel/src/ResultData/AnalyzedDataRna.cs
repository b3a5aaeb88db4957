/*
 * Adds RNA-specific results to AnalyzedData: a result table entry and the expected peaks that were
 * applied. Both setters raise change notification only when the new value differs from the stored
 * one. DeepClone starts from CloneMemoryEfficient and then gives the copy its own deep clones of
 * these two objects, so the copy and the source do not share them.
 */
using System.Security.Permissions;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Utility.Collections;

namespace Welrevia.ObjectModel.Models.ResultData
{
    /// <summary>
    /// The analyzed data rna.
    /// </summary>
    [System.Serializable]
    public  class AnalyzedDataRna : AnalyzedData
    { 
        #region Private members

        private RnaResultTableEntry rnaResultTableEntry;
        private RnaExpectedPeaks appliedRnaExpectedPeaks;
        #endregion

        #region Con-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyzedDataRna"/> class.
        /// </summary>
        public AnalyzedDataRna()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the rna result table entry.
        /// </summary>
        public RnaResultTableEntry RnaResultTableEntry
        {
            get { return this.rnaResultTableEntry; }
            set
            {
                if(this.rnaResultTableEntry != value)
                {
                    this.rnaResultTableEntry = value;
                    OnPropertyChanged("RnaResultTableEntry");
                }
            }
        }
        /// <summary>
        /// Gets or sets the applied rna expected peaks.
        /// </summary>
        public RnaExpectedPeaks AppliedRnaExpectedPeaks
        {
            get { return this.appliedRnaExpectedPeaks; }
            set
            {
                if(this.appliedRnaExpectedPeaks != value)
                {
                    this.appliedRnaExpectedPeaks = value;
                    OnPropertyChanged("AppliedRnaExpectedPeaks");
                }
            }
        }
        #endregion
        public override AnalyzedData DeepClone()
        {
            // The as cast yields null if CloneMemoryEfficient returns another type, so the
            // assignments below need it to return an AnalyzedDataRna.
            AnalyzedDataRna cloneData = CloneMemoryEfficient() as AnalyzedDataRna;

            //Clone data
            cloneData.RnaResultTableEntry = this.RnaResultTableEntry != null ? this.RnaResultTableEntry.DeepClone() : null;
            // A null source value stays null in the copy; assigning through the properties raises
            // change notifications on the copy, not on this instance.
            cloneData.AppliedRnaExpectedPeaks = this.AppliedRnaExpectedPeaks != null ? this.AppliedRnaExpectedPeaks.DeepClone() : null;
            
            return cloneData;
        }

    }
}
