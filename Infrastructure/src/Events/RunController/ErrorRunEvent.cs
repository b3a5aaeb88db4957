namespace Welrevia.Infrastructure.Events.RunController
{
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

    /// <summary>
    /// Published by the run controller adapter with the data the instrument has sent.
    /// </summary>
    public class ErrorRunEvent : WelreviaEventBase<ErrorRunEventArgument>
    {
    }
}
