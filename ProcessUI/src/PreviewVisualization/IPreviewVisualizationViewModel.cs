/*
 * Declares the preview visualization view model, which is itself an IPreviewDataContext and so can
 * be passed to IPreviewViewModel.Initialize as its data source.
 */
using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.PreviewVisualization
{
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IPreviewVisualizationViewModel :
        INotifyPropertyChanged, IViewModel, IPreviewDataContext, IDisposable
    {
        void Initialize();
    }
}
