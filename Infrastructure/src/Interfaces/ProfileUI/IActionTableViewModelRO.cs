using System;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;

namespace Welrevia.Infrastructure.Interfaces.ProfileUI
{
    /// <summary>
    /// MethodActionRO interface for viewmodel
    /// </summary> 
    public interface IActionTableViewModelRO : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Initializes the specified  context.
        /// </summary>
        /// <param name="context">The context.</param>
        void InitializeReadOnly(WelreviaContext<Method> context);
    }
}
