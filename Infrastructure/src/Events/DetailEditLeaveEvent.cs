using WelreVia.Shared.Exceptions;
using Welrevia.Utility;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;


namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// This event is being fired to indicate that the user left the detail edit view. For example by saving.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class DetailEditLeaveEvent : WelreviaEventBase<EmptyEventArgument>
    {
        #region Constructors

        public DetailEditLeaveEvent()
        {
            // A LicenseException from Validate ends construction here, so an unlicensed caller
            // gets no instance and DoPropertyChecks is skipped.
            LicenseManager.Validate(typeof(DetailEditLeaveEvent));

            LicenseChecks.DoPropertyChecks();
        }

        #endregion Constructors
    }
}
