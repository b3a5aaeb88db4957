using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// ReportExportProfile Iservice.
    /// </summary>
    public interface IReportExportProfileService : IProfileService<ReportExportProfile>, IService
    {
        /// <summary>
        /// News the report export profile.
        /// </summary>
        /// <returns></returns>
        ReportExportProfile NewReportExportProfile(ReportExportProfileType reportExportProfileType);

        /// <summary>
        /// Gets the default name.
        /// </summary>
        /// <returns></returns>
        string GetDefaultName();

        /// <summary>
        /// Loads the report export list.
        /// </summary>
        /// <param name="reportExportProfile">The report export profile.</param>
        /// <returns>a list of report export profile currently on backend storage</returns>
        ProfileList LoadReportExportList(ReportExportProfile reportExportProfile);
    }
}
