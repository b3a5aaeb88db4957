using System;
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.ResultData;
using Welrevia.Utility.Collections;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.Resources;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ObjectModel.Models.ResultData
{
    /// <summary>
    /// Peak table contains peaks which are relevant for analyzing. It uses the peakIDs and can be used to
    /// retrieve the corresponding peaks in peak collection.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class PeakTable : ModelBase
    {
        #region members

        private WelreviaObservableList<Peak> peaks;

        #endregion

        #region constructors

        public PeakTable()
        {
            peaks = new WelreviaObservableList<Peak>(new List<Peak>());
        }

        #endregion

        #region properties

        public WelreviaObservableList<Peak> Peaks
        {
            get { return peaks; }
        }

        #endregion

        /// <summary>
        /// Returns a deep copy of the object.
        /// </summary>
        /// <returns></returns>
        public PeakTable DeepClone()
        {
            return (PeakTable)Clone();
        }

        #region validation

        /// <summary>
        /// Marks the PeakIDs List as SelfValidation itself and sees to it that the list is
        /// in sorted order.
        /// </summary>
        /// <param name="results">Objects that reports the result of validation to
        /// a validation manager.</param>
        [SelfValidation]
        public void ValidateOrderOfPeaks(ValidationResults results)
        {
            int lastValue = 0;
            int currentIndex = 0;
            int currentValue;

            foreach (Peak currentObject in peaks)
            {
                currentValue = currentObject.Id;

                if (0 < currentIndex && lastValue > currentValue)
                {
                    results.AddResult(
                        new ValidationResult(Messages.Global_PeakOrderInPeakTable, this, "Peaks", string.Empty, null));
                    break;
                }

                lastValue = currentValue; currentIndex++;
            }
        }

        /// <summary>
        /// Marks the PeakIDs List as SelfValidation itself and sees to it that no peak
        /// id occurs more than once.
        /// </summary>
        /// <param name="results">Objects that reports the result of validation to a validation manager.</param>
        [SelfValidation]
        public void ValidateUniquenessOfPeaks(ValidationResults results)
        {
            if (this.Peaks.Count > 0)
            {
                List<int> CheckUnique = new List<int>();
                foreach (Peak p in peaks)
                {
                    CheckUnique.Add(p.Id);
                }
                IDictionary<int, int> DuplicateFoundInPeakList = CollectionValidator.AnalyzeUniquenessOfEntries(CheckUnique);
                foreach (int entry in DuplicateFoundInPeakList.Keys)
                {
                    string message = StringFormatter.Format(Messages.Global_UniquePeakInPeakTable, entry, DuplicateFoundInPeakList[entry]);
                    results.AddResult(
                        new ValidationResult(message, this, "Peaks", string.Empty, null));
                }
            }



        }
        
        public Peak FindPeak(double datapoint)
        {
            Peak retPeak = null;
            foreach (var peak in this.Peaks)
            {
                if ((peak.StartIdx <= datapoint) && (datapoint <= peak.EndIdx))
                {
                    retPeak = peak;
                }
            }
            return retPeak;
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);

            foreach (Peak record in peaks)
                results.AddAllResults(record.Validate());
        }


        #endregion
    }
}
