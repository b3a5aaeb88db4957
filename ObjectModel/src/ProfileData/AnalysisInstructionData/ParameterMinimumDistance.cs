using System;
using System.ComponentModel;
using System.Runtime;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Wrapper class for a single parameter entry.
    /// </summary>
    [Serializable()]
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class ParameterMinimumDistance : ModelBase
    {
        /// <summary>
        /// Name of the analysis parameter, used in exception messages etc.
        /// </summary>
		public const string Name = "ParameterMinimumDistance";

		/// <summary>
		/// Constructor for ParameterMinimumDistance.
		/// </summary>
		public ParameterMinimumDistance()
		{
         LicenseManager.Validate(typeof(ParameterMinimumDistance));
		}


		#region Properties
        /// <summary>
        /// The range attribute allows 0 to 99.99 inclusive, but it applies only when validation
        /// runs. The setter stores any value, for example 150 or -1.
        /// </summary>
        private float start;

        /// <summary>
        /// Start value of the analysis.
        /// </summary>
        [RangeValidator(0f, RangeBoundaryType.Inclusive, 99.99f, RangeBoundaryType.Inclusive,
                MessageTemplateResourceName = "AnalysisInstructionData_AnalysisStartingLimit",
                MessageTemplateResourceType = typeof(Messages))]        
	    public float Start
	    {
	        get { return start; }
	        set
	        {
	            // With NaN this comparison is always true, so assigning NaN raises the event every
	            // time, even when the field already holds NaN.
	            if (start != value)
	            {
	                start = value;
	                OnPropertyChanged("Start");
	            }
	        }
	    }

        /// <summary>
        /// In practice only the lower bound of 0 matters, since the upper bound is the largest
        /// float. Negative values fail validation but are still stored.
        /// </summary>
        private float minimumDistanceValue;

        /// <summary>
        /// Min end-to-end distance two adjacent fragments need to avoid their overlap.
        /// </summary>
        [RangeValidator(0f, RangeBoundaryType.Inclusive, Single.MaxValue, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "ParameterMinimumDistance_AnalysisMinimumDistance",
            MessageTemplateResourceType = typeof(Messages))]    
	    public float MinimumDistanceValue
	    {
	        get { return minimumDistanceValue; }
	        set
	        {
	            if (minimumDistanceValue != value)
	            {
	                minimumDistanceValue = value;
	                OnPropertyChanged("MinimumDistanceValue");
	            }
	        }
	    }
		#endregion

        #region Clone

        /// <summary>
        /// Create a separate copy of this object.
        /// </summary>
        public ParameterMinimumDistance DeepClone()
        {
            // The cast throws InvalidCastException if Clone returns another type.
            return (ParameterMinimumDistance)Clone();
        }

        #endregion

	}
}
