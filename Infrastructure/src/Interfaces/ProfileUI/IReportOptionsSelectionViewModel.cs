using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the ReportOptionsSelectionViewModel class.
    /// </summary>
    public interface IReportOptionsSelectionViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context
        /// </summary>
        /// <param name="context">The context.</param>
        void Initialize(WelreviaContext<ReportExportProfile> context);

        /// <summary>
        /// Process-environment flag set separately, because Initialize takes only the profile
        /// context.
        /// </summary>
        bool IsProcessEnv { get; set; }
    }
}
