/*
 * Declares the dialog view model that sets an instrument id: ShowDialog is given an
 * InstrumentIdContext and returns the WPF MessageBoxResult that tells how the dialog was closed.
 */
using System.ComponentModel;
using System;
using System.Windows;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ProcessUI.SetInstrumentIdDialog
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface ISetInstrumentIdDialogViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        MessageBoxResult ShowDialog(InstrumentIdContext instrIdContext);
    }
}
