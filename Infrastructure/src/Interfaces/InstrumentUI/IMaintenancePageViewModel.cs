/*
 * Contract for a maintenance page view model: read-only validity and check-page flags, settable
 * visibility, enablement and activity, and a reset of internal states.
 */
namespace Welrevia.Infrastructure.Interfaces.InstrumentUI
{
    public interface IMaintenancePageViewModel : IViewModel
    {
        bool IsPageValid { get; }

        bool IsVisible { get; set; }

        bool IsEnabled { get; set; }

        bool IsCheckPage { get; }

        bool IsActive { get; set; }
        
        void ResetInternalStates();
    }
}
