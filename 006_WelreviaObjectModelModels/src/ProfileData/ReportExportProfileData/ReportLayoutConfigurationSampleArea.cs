namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The sample area of a report.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ReportLayoutConfigurationSampleAreaRna))]
    public class ReportLayoutConfigurationSampleArea : ModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationSampleArea"/> class.
        /// </summary>
        public ReportLayoutConfigurationSampleArea()
        {
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationSampleArea"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationSampleArea DeepClone()
        {
            return (ReportLayoutConfigurationSampleArea)this.Clone();
        }
    }
}
