using Welrevia.Infrastructure.Mvvm;
using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Long System Operation Ended
    /// </summary>
    public class LongSystemOperationEndedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}
