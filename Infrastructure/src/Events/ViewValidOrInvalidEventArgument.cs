namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// The payload of <see cref="ViewValidOrInvalidEvent"/>.
    /// </summary>
    public sealed class ViewValidOrInvalidEventArgument
    {
    }
}
