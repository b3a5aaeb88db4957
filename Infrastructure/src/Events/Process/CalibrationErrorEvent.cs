/*
 * Defines the event raised when calibration fails, carrying a CalibrationErrorEventArgument
 * payload to subscribers.
 */
using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Process
{
    /// <summary>
    /// This event is fired when calibration fails.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class CalibrationErrorEvent : WelreviaEventBase<CalibrationErrorEventArgument>
    {
        public CalibrationErrorEvent()
        {
            // Construction fails with LicenseException if no license is granted for this type.
            LicenseManager.Validate(typeof(CalibrationErrorEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}
