using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ResultData
{
    /// <summary>
    /// Peak class to describe the characteristics of one single peak 
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class PeakRna : Peak
    {

        /// <summary>
        /// Default initializer for the Peak class
        /// </summary>
        public PeakRna()
        {
            LicenseManager.Validate(typeof(PeakRna));
        }

        private Kind kind;

        /// <summary>
        /// Gets or sets the peak Peak Kind.
        /// </summary>
        /// <value>Peak Kind.</value>
        public Kind Kind
        {
            get
            {
                return kind;
            }
            set
            {
                if (kind != value)
                {
                    kind = value;
                    OnPropertyChanged(R.Kind);
                }
            }
        }

        /// <summary>
        /// Allows the clone to be copied.
        /// </summary>
        /// <returns>The clone.</returns>
        public PeakRna DeepClone()
        {
            return (PeakRna)Clone();
        }
    }
}
