using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// The marker table.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class MarkerTable : ModelBase
    {
        /// <summary>
        /// Compare two marker entries
        /// </summary>
        private class Comparer : IComparer<MarkerTableEntry>
        {
            /// <summary>
            /// Compare method
            /// </summary>
            /// <param name="x">marker table entry 1</param>
            /// <param name="y">marker table entry 2</param>
            /// <returns>1: x > y; 0: x = y; -1: x < y</returns>
            public int Compare(MarkerTableEntry x, MarkerTableEntry y)
            {
                // Null entries sort before any real entry, and two nulls are equal, so a list that
                // holds nulls can still be sorted.
                if(x == null)  { if(y == null) return 0; return -1; }
                if(y == null) return 1;

                // Size decides the order; Concentration only breaks ties. Sizes 100 and 200 order
                // by size whatever their concentrations.
                int compareResult = x.Size.CompareTo(y.Size);
                if(compareResult != 0)
                    return compareResult;
                return x.Concentration.CompareTo(y.Concentration);

            }

            #region Con-/Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="Comparer"/> class.
            /// </summary>
            public Comparer()
            {
            }

            #endregion
        }

        #region Private members

        private WelreviaObservableList<MarkerTableEntry> tableEntry;

        #endregion

        #region COn-/Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MarkerTable" /> class.
        /// </summary>
        public MarkerTable()
        {
            // The field is set only here, so TableEntry is never null; a new table starts with no
            // entries.
            this.tableEntry = new WelreviaObservableList<MarkerTableEntry>(new List<MarkerTableEntry>());
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the table entry.
        /// </summary>
        public WelreviaObservableList<MarkerTableEntry> TableEntry
        {
            get { return this.tableEntry; } 
        }

        #endregion
        /// <summary>Gets a deep clone of the current instance.</summary>
        /// <remarks>A deep clone of an object is a copy of this instance with all references pointing to deep clones of itself.</remarks>
        /// <returns>A deep clone of this instance.</returns>
        public MarkerTable DeepClone()
        {
            return (MarkerTable)this.Clone();
        }
 

        /// <summary>
        /// Sort method
        /// </summary>
        public void Sort()
        {
            TableEntry.Sort(new Comparer());
        }

        /// <summary>
        /// Base rules run first, then each entry's own results are added, so one failing entry
        /// shows up in the table's results.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            for(int i = 0; i < TableEntry.Count; i++) results.AddAllResults(TableEntry[i].Validate());
        }
        /// <summary>
        /// Returns null on an empty table. The first entry is the smallest only after Sort has run.
        /// </summary>
        public MarkerTableEntry GetFirstEntry()
        {
            if(0 < TableEntry.Count) return TableEntry[0]; return null;
        }
        public MarkerTableEntry GetLastEntry()
        {
            if (0 < TableEntry.Count)
            {
                int last = TableEntry.Count - 1; return TableEntry[last];
            }
            return null;
        }
        /// <summary>
        /// Sorts TableEntry in place, so callers see the stored order change. Returns null when the
        /// table is empty.
        /// </summary>
        public MarkerTableEntry GetMinEntry()
        {
            Sort();
            return GetFirstEntry();
        }
        /// <summary>
        /// Uses the same in-place sort; returns the largest Size, with ties going to the highest
        /// Concentration.
        /// </summary>
        public MarkerTableEntry GetMaxEntry()
        {
            Sort();
            return GetLastEntry();
        }

    }

}
