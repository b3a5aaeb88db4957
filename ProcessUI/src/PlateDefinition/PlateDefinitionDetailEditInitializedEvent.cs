/*
 * Declares an event carrying an empty argument, whose construction requires a license from the
 * attribute's provider.
 */
using System.ComponentModel;
using System.Windows;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Utility;

namespace Welrevia.ProcessUI.PlateDefinition
{
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public class PlateDefinitionDetailEditInitializedEvent : Welrevia.Infrastructure.Events.WelreviaEventBase<EmptyEventArgument>
    {
        public PlateDefinitionDetailEditInitializedEvent()
        {
            // This overload returns nothing and throws on refusal, so no event object is created.
            LicenseManager.Validate(typeof (PlateDefinitionDetailEditInitializedEvent));
        }
    }
}
