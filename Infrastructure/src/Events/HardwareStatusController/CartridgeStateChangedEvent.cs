namespace Welrevia.Infrastructure.Events.HardwareStatusController
{
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;

    /// <summary>
    /// Published when the state of the cartridge has changed.
    /// </summary>
    public class CartridgeStateChangedEvent : WelreviaEventBase<CartridgeStateChangedEventArgument>
    {
    }
}
