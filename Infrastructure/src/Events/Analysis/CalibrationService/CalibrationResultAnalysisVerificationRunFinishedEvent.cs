using Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis.CalibrationService
{
    /// <summary>
    /// This Event is published whenever the <see cref="Welrevia.Infrastructure.Interfaces.Analysis.ICalibrationService"/> 
    /// is finished verifying the current Run against the current WelreVia Thermal Cycler calibration.
    /// </summary>
    public class CalibrationResultAnalysisVerificationRunFinishedEvent :
        WelreviaEventBase<CalibrationResultAnalysisVerificationRunFinishedEventArgument>
    {}
}
