using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ReferenceMarkerRnaSelectionViewModel (RO) class.
    /// </summary>
    public interface IReferenceMarkerRnaSelectionViewModelRO: IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        void InitializeReadOnly(WelreviaContext<ReferenceMarkerTable> context);
    }
}
