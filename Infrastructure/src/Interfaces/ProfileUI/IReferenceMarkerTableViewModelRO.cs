using System;
using System.ComponentModel;

using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ReferenceMarkerTableViewModel (RO) class.
    /// </summary>
    public interface IReferenceMarkerTableViewModelRO: IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        void InitializeReadOnly(WelreviaContext<ReferenceMarkerTable> context);
    }
}
