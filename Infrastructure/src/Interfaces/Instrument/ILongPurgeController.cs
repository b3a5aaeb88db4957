namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    /// <summary>
    /// The workflow controller of the long purge.
    /// </summary>
    public interface ILongPurgeController : IWorkflowController<LongPurgeState, LongPurgeTrigger>
    {
    }
}
