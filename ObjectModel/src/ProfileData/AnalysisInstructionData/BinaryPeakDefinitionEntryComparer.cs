/*
 * Orders binary peak definition entries for the BaseComparer base class. Two relative-time entries
 * compare by Reltime and two size entries compare by Size. Any other pair reaching CompareObjects,
 * including one of each kind, throws an ArgumentException.
 */
using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData {
    /// <summary>
    /// RelativeTimeEntry comparer
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class BinaryPeakDefinitionEntryComparer : BaseComparer<BinaryPeakDefinitionEntry>
    {

        /// <summary>
        /// Compares two objects 
        /// </summary>
        /// <param name="x">The first entry.</param>
        /// <param name="y">The second entry.</param>
        /// <returns>0 if equal, 1 if the first entry is greater, -1 otherwise.</returns>
        protected override Int32 CompareObjects(BinaryPeakDefinitionEntry x, BinaryPeakDefinitionEntry y)
        {
            // Both entries must be relative-time entries, so the casts below cannot fail here.
            if (x is BinaryPeakDefinitionReltimeEntry && y is BinaryPeakDefinitionReltimeEntry)
            {
                BinaryPeakDefinitionReltimeEntry first = (BinaryPeakDefinitionReltimeEntry)x;
                BinaryPeakDefinitionReltimeEntry second = (BinaryPeakDefinitionReltimeEntry)y;
                // Equality is tested first, then greater; for example Reltime 2.5 against 3.0
                // falls through to -1.
                if (first.Reltime == second.Reltime) return 0;
                if (first.Reltime > second.Reltime) return 1;
                return -1;
            }

            if (x is BinaryPeakDefinitionSizeEntry && y is BinaryPeakDefinitionSizeEntry)
            {
                BinaryPeakDefinitionSizeEntry first = (BinaryPeakDefinitionSizeEntry)x;
                BinaryPeakDefinitionSizeEntry second = (BinaryPeakDefinitionSizeEntry)y;
                if (first.Size == second.Size) return 0;
                if (first.Size > second.Size) return 1;
                return -1;
            }

            // Mixed kinds have no shared ordering here, so sorting a list that holds both kinds
            // fails with this exception.
            throw new System.ArgumentException(Messages.BinaryPeakDefinitionEntryComparer_DifferentTypes);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="BinaryPeakDefinitionEntryComparer"/> class.
        /// </summary>
        public BinaryPeakDefinitionEntryComparer()
        {
            // LicenseManager.Validate throws if no valid license is granted, so no comparer is
            // created without one.
            LicenseManager.Validate(typeof(BinaryPeakDefinitionEntryComparer));
        }

	}
}
