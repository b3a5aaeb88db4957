using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This event is fired when a long system operation has started.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class LongSystemOperationStartedEvent : WelreviaEventBase<EmptyEventArgument>
    {
        public LongSystemOperationStartedEvent()
        {
            // Validate throws a LicenseException when unlicensed, ending construction before
            // DoPropertyChecks is called.
            LicenseManager.Validate(typeof(LongSystemOperationStartedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}
