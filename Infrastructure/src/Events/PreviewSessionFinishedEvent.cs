using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Event is raised, as soon as the preview sessions have
    /// finished. This event had been raised by the
    /// run controller business unit.
    /// </summary>
    public class PreviewSessionFinishedEvent : WelreviaEventBase<CancelEventArgument>
    {
    }
}
