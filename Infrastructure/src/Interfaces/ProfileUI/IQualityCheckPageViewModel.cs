using System;
using System.ComponentModel;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface for the QualityCheckPageViewModel class.
    /// </summary>
    public interface IQualityCheckPageViewModel : IWizardPageViewModel, IProcessWizardPageViewModel, IViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Method for initialization
        /// </summary>
        /// <param name="context">the context</param>
        void Initialize(WelreviaContext<AnalysisInstructions> context);
    }
}
