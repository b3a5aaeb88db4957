namespace Welrevia.Infrastructure.Undo
{
    using System.ComponentModel;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Utility;

    /// <summary>
    /// Used for signaling finished redo event.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class FinishedRedoEvent : WelreviaEventBase<EmptyEventArgument>
    {
        /// <summary>
        /// Carries no payload. Constructing it throws LicenseException when no valid license
        /// exists.
        /// </summary>
        public FinishedRedoEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(FinishedRedoEvent));
        }
    }
}
