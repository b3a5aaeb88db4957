namespace Welrevia.Infrastructure.Events.RunController
{
    using System.ComponentModel;
    using Welrevia.Utility;

    /// <summary>
    /// Event for the run controller to write an instrument Id
    /// to the additional info table file.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class WriteInstrumentIdRunEndEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Carries no data, so subscribers act on the publish alone. Throws LicenseException if
        /// this type is not licensed.
        /// </summary>
        public WriteInstrumentIdRunEndEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(WriteInstrumentIdRunEndEvent));
        }
    }
}
