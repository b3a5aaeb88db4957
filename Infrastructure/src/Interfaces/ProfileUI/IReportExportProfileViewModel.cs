using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Unlike the sibling report view models, this takes the process-environment flag in Initialize
    /// rather than through an IsProcessEnv property.
    /// </summary>
    public interface IReportExportProfileViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="reportExportProfileContext">The context.</param>
        /// <param name="isprocessenvironment">if set to <c>true</c> [is process environment].</param>
        void Initialize(WelreviaContext<ReportExportProfile> reportExportProfileContext, bool isprocessenvironment);
    }
}
