using System.ComponentModel;
using Welrevia.Utility;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Undo
{
    /// <summary>
    /// This event is fired when a composite undo point has been committed.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class CompositeUndoPointCommittedEvent : Events.WelreviaEventBase<EmptyEventArgument>
    {
        public CompositeUndoPointCommittedEvent()
        {
            LicenseManager.Validate(typeof(CompositeUndoPointCommittedEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}
