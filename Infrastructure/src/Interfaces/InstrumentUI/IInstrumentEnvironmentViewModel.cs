namespace Welrevia.Infrastructure.Interfaces.InstrumentUI
{
    public interface IInstrumentEnvironmentViewModel : IViewModel, IEnvironmentViewModel
    {
        /// <summary>
        /// Initializes the tabs of the environment and shows the first one the user may use.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Starts the auto calibration.
        /// </summary>
        void StartAutoCalibration();
    }
}
