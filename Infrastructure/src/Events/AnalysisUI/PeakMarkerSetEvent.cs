/*
 * Declares an event carrying a PeakMarkerSetEventArgument, adding nothing to its base class.
 */
using Microsoft.Practices.Composite.Events;

namespace Welrevia.Infrastructure.Events.AnalysisUI
{
    public class PeakMarkerSetEvent : WelreviaEventBase<PeakMarkerSetEventArgument>
    {

    }
}
