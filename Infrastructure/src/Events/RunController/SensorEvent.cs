using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
using Welrevia.Infrastructure.Mvvm;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Sensor event
    /// </summary>
    public class SensorEvent : WelreviaEventBase<SensorEventArgument>
    {
    }
}
