/*
 * Event with no payload that signals a finished undo. The constructor validates this type's
 * license and throws a LicenseException if the license is refused.
 */
using System.ComponentModel;
using Welrevia.Infrastructure.Events;
using Welrevia.Utility;

namespace Welrevia.Infrastructure.Undo
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class FinishedUndoEvent : WelreviaEventBase<EmptyEventArgument>
    {
        // Nothing to add, nothing to change - just a placeholder.


        public FinishedUndoEvent()
            : base()
        {
            System.ComponentModel.LicenseManager.Validate(typeof (FinishedUndoEvent));

        }
    }
}
