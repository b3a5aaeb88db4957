using WelreVia.Shared.Exceptions;
using Welrevia.Utility.Logging;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This class presents an event that sends all needed data to the subscribers about to change the reference marker table.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class ApplyReferenceMarkerTableEvent : WelreviaEventBase<ApplyReferenceMarkerTableEventArgument>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplyReferenceMarkerTableEvent"/> class.
        /// </summary>
        public ApplyReferenceMarkerTableEvent()
        {
            // Validation comes first: when no license can be granted for this type,
            // LicenseManager.Validate throws a LicenseException, construction fails, and
            // DoPropertyChecks does not run.
            LicenseManager.Validate(typeof(ApplyReferenceMarkerTableEvent));

            LicenseChecks.DoPropertyChecks();
        }

        #endregion Constructors
    }
}
