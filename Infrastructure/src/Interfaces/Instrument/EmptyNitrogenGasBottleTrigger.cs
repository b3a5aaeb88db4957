/*
 * Triggers for the nitrogen gas bottle emptying workflow: start, unlatch results, cartridge
 * removal or cancel, and finished, error or aborted.
 */
namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum EmptyNitrogenGasBottleTrigger
    {
        StartEmptyNitrogenGasBottle,
        UnlatchOk,
        UnlatchError,
        RemoveCartridge,
        CancelRemoveCartridge,
       
        EmptyNitrogenGasBottleFinished,
        EmptyNitrogenGasBottleError,
        EmptyNitrogenGasBottleAborted,

    }
}
