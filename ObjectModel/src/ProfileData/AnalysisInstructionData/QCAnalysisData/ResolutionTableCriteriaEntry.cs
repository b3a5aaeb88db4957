/*
 * Base for a resolution table row, storing which kind of criterion the row uses and an optional
 * Criterion<double> range. Validation runs the base checks and then the range's own checks.
 * Concrete rows come from derived types, which the XmlInclude attributes register for XML
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using Welrevia.ObjectModel.Models.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData
{
    /// <summary>
    /// Units a criteria row can use; the number entry sets Number in its constructor. Every value
    /// except RelTime carries a StringValue text.
    /// </summary>
    public enum ResolutionCriteriaType
    {
        /// <summary>
        /// When this value is set, range limiter and criteria are defined in relative time. 
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Checking here is to strict; review by rmiller required (JK).")]
        RelTime,

        [StringValue("ReadTf")]
        ReadTf,

        [StringValue("Percent")]
        Percent,

        [StringValue("Seconds")]
        Seconds,

        [StringValue("Number")]
        Number
    }

    /// <summary>
    /// Defines an entry for the resolution table object. 
    /// Inherits from ModelBase
    /// </summary>
    [Serializable()]
    [LicenseProvider(typeof(SharedLicenseProvider))]
    [XmlInclude(typeof(ResolutionTableCriteriaReltimeEntry))]
    [XmlInclude(typeof(ResolutionTableCriteriaNumberEntry))]
    public abstract class ResolutionTableCriteriaEntry : ModelBase
    {
        private ResolutionCriteriaType resolutionCriteriaType;
        /// <summary>
        /// May be null, in which case ComplexValidation skips it.
        /// </summary>
        private Criterion<double> resolutionMinMax;

        protected ResolutionTableCriteriaEntry() : base()
        {

        }

        /// <summary>
        /// Gets or sets the ResolutionCriteriaType.
        /// </summary>
        /// <value>The ResolutionCriteriaType.</value>
        public ResolutionCriteriaType ResolutionCriteriaType
        {
            get { return resolutionCriteriaType; }
            set
            {
                if (resolutionCriteriaType != value)
                {
                    resolutionCriteriaType = value;
                    OnPropertyChanged(() => this.ResolutionCriteriaType);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ResolutionMinMax.
        /// </summary>
        /// <value>The ResolutionMinMax.</value>
        public Criterion<double> ResolutionMinMax
        {
            get { return resolutionMinMax; }
            set
            {
                if (resolutionMinMax != value)
                {
                    resolutionMinMax = value;
                    OnPropertyChanged(() => this.ResolutionMinMax);
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// Deep clone.
        /// </summary>
        /// <returns></returns>
        public virtual ResolutionTableCriteriaEntry DeepClone()
        {
            // Casts the base Clone result; it is virtual so derived rows can return their own
            // copy.
            return (ResolutionTableCriteriaEntry)Clone();
        }
        #endregion

        /// <summary>
        /// Runs the base checks first and then appends the range's own Validate results, so range
        /// errors land in the same result set as this row's.
        /// </summary>
        protected override void ComplexValidation(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            base.ComplexValidation(results);

            if (ResolutionMinMax != null)
                results.AddAllResults(ResolutionMinMax.Validate());
        }

    }
}
