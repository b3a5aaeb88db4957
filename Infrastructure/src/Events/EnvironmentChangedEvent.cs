using Welrevia.ObjectModel.Models.Utilities;
using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using System.ComponentModel;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This class presents an event that sends all needed data to the subscribers
    /// about to change the global environment setting.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class EnvironmentChangedEvent : WelreviaEventBase<EnvironmentChangedEventArgument>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentChangedEvent"/> class.
        /// </summary>
        public EnvironmentChangedEvent()
        {
            // Validation comes first: when no license can be granted for this type,
            // LicenseManager.Validate throws a LicenseException, construction fails, and
            // DoPropertyChecks does not run.
            LicenseManager.Validate(typeof(EnvironmentChangedEvent));

            LicenseChecks.DoPropertyChecks();
        }

        #endregion Constructors
    }
}
