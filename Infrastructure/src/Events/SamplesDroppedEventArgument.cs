namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// The payload of <see cref="SamplesDroppedEvent"/>.
    /// </summary>
    public sealed class SamplesDroppedEventArgument
    {
    }
}
