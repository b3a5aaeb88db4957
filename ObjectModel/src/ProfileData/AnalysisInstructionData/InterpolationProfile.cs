namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// An interpolation profile: the sizes of a size marker over their absolute times, by which sizes are interpolated.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class InterpolationProfile : ElectronicRecord
    {
        private readonly List<double> absTime;
        private readonly List<int> size;

        /// <summary>
        /// Initializes a new instance of the <see cref="InterpolationProfile"/> class.
        /// </summary>
        public InterpolationProfile()
        {
            this.absTime = new List<double>();
            this.size = new List<int>();
        }

        /// <summary>
        /// Gets the absolute times.
        /// </summary>
        public List<double> AbsTime
        {
            get { return this.absTime; }
        }

        /// <summary>
        /// Gets the sizes.
        /// </summary>
        public List<int> Size
        {
            get { return this.size; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="InterpolationProfile"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public InterpolationProfile DeepClone()
        {
            return (InterpolationProfile)this.Clone();
        }

        /// <summary>
        /// Checks that the absolute times and the sizes increase monotonously.
        /// </summary>
        /// <param name="results">The validation results.</param>
        [SelfValidation]
        public void CheckMonotonouslyIncreasing(ValidationResults results)
        {
            for (int index = 1; index < this.AbsTime.Count; index++)
            {
                if (this.AbsTime[index] <= this.AbsTime[index - 1])
                {
                    results.AddResult(new ValidationResult(Messages.InterpolationProfile_AbsTime_NotMonotonouslyIncreasing, this, "AbsTime", string.Empty, null));
                    break;
                }
            }

            for (int index = 1; index < this.Size.Count; index++)
            {
                if (this.Size[index] <= this.Size[index - 1])
                {
                    results.AddResult(new ValidationResult(Messages.InterpolationProfile_Size_NotMonotonouslyIncreasing, this, "Size", string.Empty, null));
                    break;
                }
            }
        }
    }
}
