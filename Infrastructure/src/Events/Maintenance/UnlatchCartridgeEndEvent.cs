namespace Welrevia.Infrastructure.Events.Maintenance
{
    using Welrevia.Utility;

    /// <summary>
    /// Published when the cartridge has been unlatched.
    /// </summary>
    public class UnlatchCartridgeEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
    }
}
