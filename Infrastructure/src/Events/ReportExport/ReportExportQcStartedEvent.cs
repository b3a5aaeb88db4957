namespace Welrevia.Infrastructure.Events.ReportExport
{
    using System.ComponentModel;
    using Welrevia.Utility;

    /// <summary>
    /// Event that reports that the reportExportQcservice started.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class ReportExportQcStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Carries no data, so publishing alone announces the start. Throws LicenseException if
        /// this type is not licensed.
        /// </summary>
        public ReportExportQcStartedEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(ReportExportQcStartedEvent));
        }
    }
}
