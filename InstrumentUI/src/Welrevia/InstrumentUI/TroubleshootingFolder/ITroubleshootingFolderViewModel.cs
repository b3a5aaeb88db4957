/*
 * Contract for a modal dialog that gathers what goes into a troubleshooting folder. It holds a
 * start and end date, four flags choosing which test results to move, and nine flags choosing
 * which logs to copy. ShowDialog returns the button the user pressed.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    public interface ITroubleshootingFolderViewModel : Welrevia.Infrastructure.Interfaces.IViewModel, INotifyPropertyChanged, IDisposable
    {
        MessageBoxResult ShowDialog();

        System.DateTime StartDate { get; set; }

        System.DateTime EndDate { get; set; }

        bool IsMoveDetectorTest { get; set; }

        bool IsMoveFilterCheck { get; set; }

        bool IsMoveLeakageTest { get; set; }

        bool IsMoveMovementCheck { get; set; }

        bool IsCopyMainLog { get; set; }

        bool IsCopyIvdLog { get; set; }

        bool IsCopyInstrumentLog { get; set; }

        bool IsCopyUserLog { get; set; }

        bool IsCopyViewLog { get; set; }

        bool IsCopyServiceLog { get; set; }

        bool IsCopyPersistenceLog { get; set; }

        bool IsCopyErrorlog { get; set; }

        bool IsCopyOtherlog { get; set; }
    }
}
