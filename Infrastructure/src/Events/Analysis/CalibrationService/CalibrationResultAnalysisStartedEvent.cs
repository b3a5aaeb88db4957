using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis.CalibrationService
{
    /// <summary>
    /// Event is raised by the analysis business unit as soon as the calibration analysis results
    /// should calculate. The analysis business unit calculates the analysis result group for each
    /// received run.
    /// </summary>
    public class CalibrationResultAnalysisStartedEvent : WelreviaEventBase<CalibrationResultAnalysisStartedEventArgument>
    {
    }
}
