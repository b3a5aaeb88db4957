using System;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData
{
    /// <summary>
    /// Defines a parameter integration or suspension model object
    /// Inherits from ModelBase
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    public class ParameterSuspensionIntegration : ModelBase
    {
        public const string Name = "ParameterSuspensionIntegration";

        private float start;
        private float end;

        public ParameterSuspensionIntegration() : base()
        {
        }

        /// <summary>
        /// Gets or sets the start of this instance.
        /// </summary>
        /// <value>The start.</value>
        [RangeValidator(0f, RangeBoundaryType.Inclusive, 99.99f, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "AnalysisInstructionData_AnalysisStartingLimit", MessageTemplateResourceType = typeof(Welrevia.ObjectModel.Resources.Messages))]
        public float Start
        {
            get { return start; }
            set
            {
                if (start != value)
                {
                    start = value;

                    OnPropertyChanged(() => this.Start);
                }
            }
        }

        /// <summary>
        /// Gets or sets the end of this instance.
        /// </summary>
        /// <value>The end.</value>
        [RangeValidator(0f, RangeBoundaryType.Inclusive, 99.99f, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "ParameterSuspensionIntegration_AnalysisEndPointLimit", MessageTemplateResourceType = typeof(Welrevia.ObjectModel.Resources.Messages))]
        public float End
        {
            get { return end; }
            set
            {
                if (end != value)
                {
                    end = value;

                    OnPropertyChanged(() => this.End);
                }
            }
        }

        /// <summary>
        /// Deep clone.
        /// </summary>
        /// <returns></returns>
        public ParameterSuspensionIntegration DeepClone()
        {
            return (ParameterSuspensionIntegration)Clone();
        }
    }
}
