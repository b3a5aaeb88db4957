using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the ReportExportProfilePageViewModel class.
    /// </summary>
    public interface IReportExportProfilePageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel, IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Method for initialization
        /// </summary>
        /// <param name="reportexportProfileContext">the reportexportprofile Context.</param>
        void Initialize(WelreviaContext<ReportExportProfile> reportexportProfileContext);

        /// <summary>
        /// Process-environment flag set separately, because Initialize takes only the profile
        /// context.
        /// </summary>
        bool IsProcessEnv { get; set; }
    }
}
