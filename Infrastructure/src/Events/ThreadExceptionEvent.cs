using Welrevia.Utility;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Welrevia.Infrastructure.Events
{
    using System;

    /// <summary>
    /// ThreadExceptionEvent
    /// </summary>
    public class ThreadExceptionEvent : WelreviaEventBase<Exception>
    {
    }
}
