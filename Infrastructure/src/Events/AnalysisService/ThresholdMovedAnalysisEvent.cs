/*
 * Defines an event that carries a ThresholdMovedAnalysisEventArgument through its generic base,
 * WelreviaEventBase; creating one first checks the runtime license.
 */
namespace Welrevia.Infrastructure.Events.AnalysisService
{
    using System.ComponentModel;
    using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Event")]
    public class ThresholdMovedAnalysisEvent : WelreviaEventBase<ThresholdMovedAnalysisEventArgument>
    {
        /// <summary>
        /// LicenseManager.Validate throws a LicenseException when no valid license can be granted,
        /// so construction fails.
        /// </summary>
        public ThresholdMovedAnalysisEvent()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(ThresholdMovedAnalysisEvent));
        }
    }
}
