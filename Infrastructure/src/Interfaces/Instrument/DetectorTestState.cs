/*
 * States of the detector test workflow, ending in success, failure, cancel or error.
 */
namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum DetectorTestState
    {
        Initial,
        DetectorTestInProgress,
        AcceptTestResultRequest,

        Success,
        Failure,
        Cancel,
        Error,
        MoreStatesAheadDummy
    }
}
