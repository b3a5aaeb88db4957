using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the ProcessProfilePageViewModel class.
    /// </summary>
    public interface IProcessProfilePageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel, IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Method for initialization
        /// </summary>
        /// <param name="context">the process profile context</param>
        void Initialize(WelreviaContext<ProcessProfile> context);

        /// <summary>
        /// Called when process profile saved.
        /// </summary>
        void OnProcessProfileSaved();

        /// <summary>
        /// Gets a value indicating whether this instance is binary peak calling to be made visible.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is binary peak calling to be made visible; otherwise, <c>false</c>.
        /// </value>
        bool IsBinaryPeakCallingToBeMadeVisible { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can execute save.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance can execute save; otherwise, <c>false</c>.
        /// </value>
        bool CanExecuteSave { get; set; }

        /// <summary>
        /// Loads the process profile list and set process profile.
        /// </summary>
        void LoadProcessProfileListAndSetProcessProfile();
    }
}
