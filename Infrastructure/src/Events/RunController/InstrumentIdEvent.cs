/*
 * Defines an event type whose payload is an InstrumentIdEventArgument; constructing it first
 * validates the license, and LicenseManager throws if validation fails.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

namespace Welrevia.Infrastructure.Events.RunController
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class InstrumentIdEvent : WelreviaEventBase<InstrumentIdEventArgument>
    {
        public InstrumentIdEvent()
        {
            LicenseManager.Validate(typeof(InstrumentIdEvent));
        }
    }
}
