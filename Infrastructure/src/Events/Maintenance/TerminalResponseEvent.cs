namespace Welrevia.Infrastructure.Events.Maintenance
{
    using System.ComponentModel;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;

    /// <summary>
    /// Event marking the response from the instrument.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class TerminalResponseEvent : WelreviaEventBase<TerminalResponseEventArgument>
    {
        /// <summary>
        /// The instrument's response travels in TerminalResponseEventArgument. Creating the event
        /// throws LicenseException when this type has no license.
        /// </summary>
        public TerminalResponseEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(TerminalResponseEvent));
        }
    }
}
