/*
 * Exposes one read-only flag telling whether every wizard page is valid; IRunCheckPageViewModel
 * receives it through a context, which gives the run check page access to the state of the other
 * pages.
 */
using System.ComponentModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.ProcessProfileWizard
{
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces",
        Justification = "Empty interfaces are required by architecture to provide type-safe injections")]
    public interface IWizardPagesInfo : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Returns if all pages are valid.
        /// </summary>
        bool ArePagesValid { get; }
    }
}
