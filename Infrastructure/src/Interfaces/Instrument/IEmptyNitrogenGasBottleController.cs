namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    /// <summary>
    /// The workflow controller that empties the nitrogen gas bottle.
    /// </summary>
    public interface IEmptyNitrogenGasBottleController : IWorkflowController<EmptyNitrogenGasBottleState, EmptyNitrogenGasBottleTrigger>
    {
    }
}
