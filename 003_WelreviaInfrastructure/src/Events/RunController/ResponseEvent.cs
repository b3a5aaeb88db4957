using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(NodeLockProvider))]
    public class ResponseEvent : WelreviaEventBase<ResponseEventArgument>
    {
        public ResponseEvent()
        {
            LicenseManager.Validate(typeof(ResponseEvent));
        }
    }
}
