using System;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Parameter to filter (smooth) the numerical data prior to data analysis
    /// </summary>
    [Serializable]
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    public class ParameterDataSmoothingFilter : ModelBase
    {
        /// <summary>
        /// Parameter Name
        /// </summary>
        public const string Name = "ParameterDataSmoothingFilter";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDataSmoothingFilter"/> class.
        /// </summary>
        public ParameterDataSmoothingFilter()
        {
            LicenseManager.Validate(typeof(ParameterDataSmoothingFilter));

            windowLengthValue = WindowLength.None; //default value
        }

        private WindowLength windowLengthValue;
        /// <summary>
        /// Gets or sets the sensitivity of the window length.
        /// </summary>
        /// <value>The window size.</value>
        public WindowLength WindowLengthValue
        {
            get
            {
                return windowLengthValue;
            }

            set
            {
                if (windowLengthValue != value)
                {
                    windowLengthValue = value;
                    OnPropertyChanged(R.WindowLengthValue);
                }
            }
        }

        public ParameterDataSmoothingFilter DeepClone()
        {
            return (ParameterDataSmoothingFilter)Clone();
        }     
    }
}
