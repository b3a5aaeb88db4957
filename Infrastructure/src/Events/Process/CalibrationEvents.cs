/*
 * Declares three events without data, each typed on EmptyEventArgument and adding no members of
 * its own.
 */
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Events.Process
{
    public class CalibrationStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {

    }

    public class CalibrationFinishedEvent : WelreviaEventBase<EmptyEventArgument>
    {

    }

    public class CalibrationAbortedEvent : WelreviaEventBase<EmptyEventArgument>
    {
    
    }
}
