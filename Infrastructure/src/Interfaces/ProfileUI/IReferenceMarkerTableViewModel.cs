using System;
using System.ComponentModel;

using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// Interface of the ReferenceMarkerTableViewModel class.
    /// </summary>
    public interface IReferenceMarkerTableViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="isprocessenvironment">if set to <c>true</c> [is process environment].</param>
        void Initialize(WelreviaContext<ReferenceMarkerTable> context,bool isprocessenvironment);
    }
}
