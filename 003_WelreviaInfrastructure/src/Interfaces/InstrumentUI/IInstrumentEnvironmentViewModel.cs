namespace Welrevia.Infrastructure.Interfaces.InstrumentUI
{
    public interface IInstrumentEnvironmentViewModel : IViewModel, IEnvironmentViewModel
    {
        /// <summary>
        /// Starts the auto calibration.
        /// </summary>
        void StartAutoCalibration();
    }
}
