using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
namespace Welrevia.Infrastructure.Events.AnalysisUI
{
    /// <summary>
    /// StartReportExportSelectedSamplesEventArgument
    /// </summary>
    public class StartReportExportSelectedSamplesEventArgument 
    {
        /// <summary>
        /// Readonly, so every subscriber sees the profile given at construction.
        /// </summary>
        private readonly ReportExportProfile profile;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartReportExportSelectedSamplesEventArgument"/> class.
        /// </summary>
        /// <param name="profile">The profile.</param>
        public StartReportExportSelectedSamplesEventArgument(ReportExportProfile profile)
        {
            // No null check: a null profile is stored and later returned by Profile.
            this.profile = profile;
        }

        /// <summary>
        /// Gets the profile.
        /// </summary>
        /// <value>
        /// The profile.
        /// </value>
        public ReportExportProfile Profile
        {
            get { return this.profile; }
        }
    }
}
