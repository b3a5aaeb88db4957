/*
 * Defines an event type whose payload is a ResponseEventArgument; each construction first
 * validates the license, and LicenseManager throws if validation fails.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ResponseEvent : WelreviaEventBase<ResponseEventArgument>
    {
        public ResponseEvent()
        {
            LicenseManager.Validate(typeof(ResponseEvent));
        }
    }
}
