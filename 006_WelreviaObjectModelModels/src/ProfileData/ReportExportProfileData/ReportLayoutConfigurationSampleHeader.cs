namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The header of the sample area of a report.
    /// </summary>
    [Serializable]
    public class ReportLayoutConfigurationSampleHeader : ModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportLayoutConfigurationSampleHeader"/> class.
        /// </summary>
        public ReportLayoutConfigurationSampleHeader()
        {
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportLayoutConfigurationSampleHeader"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportLayoutConfigurationSampleHeader DeepClone()
        {
            return (ReportLayoutConfigurationSampleHeader)this.Clone();
        }
    }
}
