using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;

namespace Welrevia.Infrastructure.Events.Process
{
    /// <summary>
    /// RunProfileErrorEvent
    /// </summary>
    public class RunProfileErrorEvent : WelreviaEventBase<RunProfileErrorEventArgument>
    {
    }
}
