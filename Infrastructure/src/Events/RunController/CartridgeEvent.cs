using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// WF-Aktion cassette Event. This event is raised by the
    /// rc adapter. The adapter asks the imp if there is a loaded
    /// cartridge with predefined runs.
    /// </summary>
    public class CartridgeEvent : WelreviaEventBase<CartridgeEventArgument>
    {
    }
}
