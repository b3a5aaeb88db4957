using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the ReportExportContentSelectionViewModel class.
    /// </summary>
    public interface IReportExportContentSelectionViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context
        /// </summary>
        /// <param name="context">the context</param>
        void Initialize(WelreviaContext<ReportExportProfile> context);

        /// <summary>
        /// Gets or sets a value indicating whether this instance is process env.
        /// </summary>
        /// <value><c>true</c> if this instance is process env; otherwise, <c>false</c>.</value>
        bool IsProcessEnv { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is show result table enabled].
        /// </summary>
        /// <value><c>true</c> if [is show result table enabled]; otherwise, <c>false</c>.</value>
        bool IsShowResultTableEnabled { get; set; }

        /// <summary>
        /// Settable, so the context given to Initialize can be replaced later.
        /// </summary>
        WelreviaContext<ReportExportProfile> ReportExportProfileContext { get; set; }
    }

}
