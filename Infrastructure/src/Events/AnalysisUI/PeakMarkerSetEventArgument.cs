namespace Welrevia.Infrastructure.Events.AnalysisUI
{
    /// <summary>
    /// The payload of <see cref="PeakMarkerSetEvent"/>.
    /// </summary>
    public sealed class PeakMarkerSetEventArgument
    {
    }
}
