/*
 * Holds the settings of a baseline filter as a change-notifying model: a percentile point that
 * defaults to 50, a start time validated to 0–99.99, and a window with no validation in this
 * class. Each setter updates its field and calls OnPropertyChanged only when the value differs.
 * DeepClone returns the base Clone result cast back to this type.
 */
using System;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Parameters for BaselineFilter
    /// </summary>
    [Serializable]
    public class ParameterBaselineFilter : ModelBase
    {
        /// <summary>
        /// Holds the class name as a string constant.
        /// </summary>
        public const string Name = "ParameterBaselineFilter";

        #region File Scope Data Members
        private int percentilePoint;
        private float start;
        private float window;
        #endregion

        public ParameterBaselineFilter()
        {
            // Assigned through the property rather than the field, and the field starts at 0, so
            // the setter sees a change and calls OnPropertyChanged during construction.
            this.PercentilePoint = 50;
        }

        /// <summary>
        /// Gets and sets Percentile Point
        /// </summary>
        public int PercentilePoint
        {
            get
            {
                return this.percentilePoint;
            }
            set
            {
                if (this.percentilePoint != value)
                {
                    this.percentilePoint = value;
                    this.OnPropertyChanged("PercentilePoint");
                }
            }
        }

        /// <summary>
        /// Gets and sets Start Time
        /// </summary>
        [RangeValidator(0f, RangeBoundaryType.Inclusive, 
            99.99f, RangeBoundaryType.Inclusive, 
            MessageTemplateResourceName = "AnalysisInstructionData_AnalysisStartingLimit", 
            MessageTemplateResourceType = typeof(Messages))]
        public float Start
        {
            get
            {
                return this.start;
            }
            set
            {
                // This is a float comparison, and NaN never equals itself, so assigning NaN always
                // counts as a change. The validator's inclusive bounds accept 0 and 99.99 and
                // reject 100, but only when the object is validated, not here.
                if (this.start != value)
                {
                    this.start = value;
                    this.OnPropertyChanged("Start");
                }
            }
        }

        /// <summary>
        /// Gets and sets Window
        /// </summary>
        public float Window
        {
            get
            {
                return this.window;
            }
            set
            {
                if (this.window != value)
                {
                    this.window = value;
                    this.OnPropertyChanged("Window");
                }
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public ParameterBaselineFilter DeepClone()
        {
            return (ParameterBaselineFilter)this.Clone();
        }
    }
}
