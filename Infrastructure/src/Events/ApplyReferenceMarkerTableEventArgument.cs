namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// The payload of <see cref="ApplyReferenceMarkerTableEvent"/>.
    /// </summary>
    public sealed class ApplyReferenceMarkerTableEventArgument
    {
    }
}
