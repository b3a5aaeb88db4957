using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using Welrevia.Utility.Logging;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This event is fired when the session ends.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class SessionEndingEvent : WelreviaEventBase<EmptyEventArgument>
    {
        #region Protected Properties

        /// <summary>
        /// Gets the log level for event subscription.
        /// </summary>
        protected override LogLevel LogLevelForSubscription => LogLevel.Information;

        #endregion Protected Properties

        public SessionEndingEvent()
        {
            LicenseManager.Validate(typeof(SessionEndingEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}
