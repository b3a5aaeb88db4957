namespace Welrevia.Infrastructure.Events
{
    using Welrevia.Utility.Exceptions;

    /// <summary>
    /// The event indicates that a user error condition has been reported.
    /// </summary>
    public class UserErrorEvent : WelreviaEventBase<WelreviaException>
    {
    }
}
