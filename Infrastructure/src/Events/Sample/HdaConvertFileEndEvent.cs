using System.ComponentModel;
using Welrevia.ObjectModel.Models.Utilities.SampleEventData;
using WelreVia.Shared.Exceptions;

namespace Welrevia.Infrastructure.Events.Sample
{
    /// <summary>
    /// This event is fired when the HdaConverter process is finished.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class HdaConvertFileEndEvent : WelreviaEventBase<HdaConvertEndEventArgument>
    {
        public HdaConvertFileEndEvent()
        {
            // Validate throws a LicenseException when unlicensed, ending construction before
            // DoPropertyChecks is called.
            LicenseManager.Validate(typeof(HdaConvertFileEndEvent));

            LicenseChecks.DoPropertyChecks();
        }
    }
}
