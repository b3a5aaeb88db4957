namespace Welrevia.Infrastructure.Commands
{
    using Welrevia.Infrastructure.Mvvm;

    /// <summary>
    /// The commands of the instrument.
    /// </summary>
    public interface IWelreviaInstrumentCommands : IWelreviaCommandContainer
    {
        /// <summary>
        /// Gets the StartCalibration command.
        /// </summary>
        WelreviaCompositeCommand StartCalibration { get; }

        /// <summary>
        /// Gets the StopCalibration command.
        /// </summary>
        WelreviaCompositeCommand StopCalibration { get; }
    }
}
