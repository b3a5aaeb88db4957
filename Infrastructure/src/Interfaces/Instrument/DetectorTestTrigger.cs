/*
 * Triggers that move the detector test workflow, each tagged with a display name resource key from
 * Messages.
 */
using Welrevia.Utility.Internationalization;
using Welrevia.Infrastructure.Resources;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum DetectorTestTrigger
    {
        /// <summary>
        /// The key is the type name, an underscore and the member name, so a new member needs a
        /// matching key in Messages.
        /// </summary>
        [EnumDisplayName("DetectorTestTrigger_StartDetectorTest", typeof(Messages))]
        StartDetectorTest,

        [EnumDisplayName("DetectorTestTrigger_DetectorTestResultsAccepted", typeof(Messages))]
        DetectorTestResultsAccepted,

        [EnumDisplayName("DetectorTestTrigger_DetectorTestResultsRejected", typeof(Messages))]
        DetectorTestResultsRejected,

        [EnumDisplayName("DetectorTestTrigger_DetectorTestSuccess", typeof(Messages))]
        DetectorTestSuccess,

        [EnumDisplayName("DetectorTestTrigger_DetectorTestCancel", typeof(Messages))]
        DetectorTestCancel,

        [EnumDisplayName("DetectorTestTrigger_DetectorTestError", typeof(Messages))]
        DetectorTestError
    }

}
