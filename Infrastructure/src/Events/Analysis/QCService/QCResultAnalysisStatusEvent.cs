using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.Analysis.QCServiceEventData;

namespace Welrevia.Infrastructure.Events.Analysis.QCService
{
    /// <summary>
    /// Event is raised by the analysis business unit as soon as the status of
    /// the current analysis result changes. The analysis business unit calcules
    /// the analysis result for each received run.
    /// </summary>
    public class QCResultAnalysisStatusEvent : WelreviaEventBase<QCResultAnalysisStatusEventArgument>
    {
    }
}
