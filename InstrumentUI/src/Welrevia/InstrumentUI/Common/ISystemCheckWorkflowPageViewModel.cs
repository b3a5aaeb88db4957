/*
 * A workflow page in the system check wizard, with a settable Host reference to its
 * ISystemCheckViewModel and a flag marking a running complete check.
 */
using Welrevia.InstrumentUI.SystemCheck;

namespace Welrevia.InstrumentUI.Common
{
    public interface ISystemCheckWorkflowPageViewModel : Welrevia.Infrastructure.Interfaces.IWizardPageViewModel, IWorkflowPageViewModel, Welrevia.Infrastructure.Interfaces.IViewModel, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        ISystemCheckViewModel Host { get; set; }

        bool IsCompleteCheckRunning { get; set; }
    }
}
