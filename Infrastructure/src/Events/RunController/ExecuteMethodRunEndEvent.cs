namespace Welrevia.Infrastructure.Events.RunController
{
    using System.ComponentModel;
    using Welrevia.Utility;

    /// <summary>
    /// Event marking the end of the execution of a run method in the RunController.
    /// </summary>
    public class ExecuteMethodRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Carries no payload. Constructing it throws LicenseException when the license check
        /// fails.
        /// </summary>
        public ExecuteMethodRunEndEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(ExecuteMethodRunEndEvent));
        }
    }
}
