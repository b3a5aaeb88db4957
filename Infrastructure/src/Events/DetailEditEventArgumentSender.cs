namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// The sender of a <see cref="DetailEditEventArgument"/>.
    /// </summary>
    public sealed class DetailEditEventArgumentSender
    {
    }
}
