using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.ViewModels;

namespace Welrevia.Infrastructure.Events.RunController
{
    /// <summary>
    /// Sensor event
    /// </summary>
    public class SensorEvent : WelreviaEventBase<SensorEventArgument>
    {
    }
}
