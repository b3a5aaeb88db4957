namespace Welrevia.Infrastructure.Events.Maintenance
{
    using System.ComponentModel;
    using Welrevia.Utility;

    /// <summary>
    /// Event for marking the end of a filter check session.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class FilterCheckEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Carries no payload, so publishing the event is the whole signal. Throws LicenseException
        /// when no license is found.
        /// </summary>
        public FilterCheckEndEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(FilterCheckEndEvent));
        }
    }
}
