namespace Welrevia.Infrastructure.Events.RunController
{
    using Utility;

    /// <summary>
    /// The event indicates end of the MoveToHomeRun in the RunController
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702", Justification = "To be reviewed by jdoe.")]
    public class MoveToHomeRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}
