namespace Welrevia.Infrastructure.Events
{
    using System.ComponentModel;
    using Welrevia.Utility;

    /// <summary>
    /// This class is used to signal that new ID's are dropped in a list.
    /// </summary>
    public class SamplesDroppedEvent : WelreviaEventBase<SamplesDroppedEventArgument>
    {
        /// <summary>
        /// Carries its data in SamplesDroppedEventArgument. Throws LicenseException when this type
        /// has no valid license.
        /// </summary>
        public SamplesDroppedEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(SamplesDroppedEvent));
        }
    }
}
