/*
 * States of the filter check workflow: unlatching and cartridge removal, tissue insertion,
 * latching and purging, user confirmations, clogged filter information, tissue removal, then the
 * outcome states.
 */
namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    public enum FilterCheckState
    {
        Initial,
        InitialUnlatching,

        RemoveCartridgeRequest,
        InsertTissueRequest,
        Latching,
        GoingToStartPurgeInformation,
        Purging,

        PurgeHeardConfirmation,
        GelInTissueConfirmation,
        Unlatching,

        FilterCloggedGelOnTissueInformation,
        FilterCloggedInformation,
        RemoveTissueRequest,

        Success,
        Failure,
        Cancel,
        Error,
        FailureCartridgeNotRemoved,

        MoreStatesAheadDummy
    }

}
