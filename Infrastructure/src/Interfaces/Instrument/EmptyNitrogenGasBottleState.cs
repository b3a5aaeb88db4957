/*
 * States of the nitrogen gas bottle emptying workflow, from purging through cartridge unlatching
 * and removal to its outcomes.
 */
namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum EmptyNitrogenGasBottleState
    {
        Initial,
        Purging,
        Success,
        Unlatching,
        RemoveCartridgeRequest,
        Canceled,
        FailureCartridgeNotRemoved,

        Error,
        Aborted,

        MoreStatesAheadDummy
    }
}
