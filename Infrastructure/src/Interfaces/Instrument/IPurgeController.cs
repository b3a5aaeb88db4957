namespace Welrevia.Infrastructure.Interfaces.Instrument
{
    /// <summary>
    /// The workflow controller of the purge.
    /// </summary>
    public interface IPurgeController : IWorkflowController<PurgeState, PurgeTrigger>
    {
    }
}
