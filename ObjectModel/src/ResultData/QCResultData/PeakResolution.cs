/*
 * Holds one peak resolution measurement and whether it passed, as a change-notifying model. The
 * value is validated only to be non-negative. The pass flag is a separately stored bool that
 * nothing in this class derives from the value. Setters call OnPropertyChanged only on an actual
 * change.
 */
using System;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ResultData.QCResultData
{
    /// <summary>
    /// Encapsulates PeakResolution of control channel alignment 
    /// </summary>
    [Serializable]
    public class PeakResolution : ModelBase
    {
        #region File Scope Data Members
        private double peakResolutionValue;
        private bool peakResolutionValuePassed;
        #endregion

        /// <summary>
        /// Initializes a new instance of the PeakResolution class
        /// </summary>
        public PeakResolution()
        {
        }

        /// <summary>
        /// Gets or Sets PeakResolutionValue.
        /// </summary>
        [RangeValidator(0d, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive, MessageTemplateResourceName = "QCResultData_PeakResolutionValue", MessageTemplateResourceType = typeof(Messages))]
        public double PeakResolutionValue
        {
            get
            {
                return this.peakResolutionValue;
            }
            set
            {
                // The validator spans 0 to double.MaxValue inclusive, so 0 passes and -0.5 fails
                // with the QCResultData_PeakResolutionValue message; the setter itself stores any
                // value.
                if (this.peakResolutionValue != value)
                {
                    this.peakResolutionValue = value;
                    this.OnPropertyChanged("PeakResolutionValue");
                }
            }
        }

        /// <summary>
        /// Gets or Sets PeakResolutionValuePassed.
        /// </summary>
        public bool PeakResolutionValuePassed
        {
            get
            {
                return this.peakResolutionValuePassed;
            }
            set
            {
                if (this.peakResolutionValuePassed != value)
                {
                    this.peakResolutionValuePassed = value;
                    this.OnPropertyChanged("PeakResolutionValuePassed");
                }
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public PeakResolution DeepClone()
        {
            // The cast throws InvalidCastException if the base Clone returns anything other than a
            // PeakResolution.
            return (PeakResolution)this.Clone();
        }
    }
}
