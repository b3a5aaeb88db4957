namespace Welrevia.Infrastructure.Events
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// This event is used to tell other parts of the Composite Application
    /// that a given view has been updated with a valid or invalid input value.
    /// </summary>
    public class ViewValidOrInvalidEvent : WelreviaEventBase<ViewValidOrInvalidEventArgument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewValidOrInvalidEvent"/> class.
        /// </summary>
        public ViewValidOrInvalidEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(ViewValidOrInvalidEvent));
        }
    }
}
