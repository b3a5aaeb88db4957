namespace Welrevia.Infrastructure.Utils
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// Access to the clipboard, registered for the view models that copy and paste.
    /// </summary>
    public class ClipboardProvider : IClipboardProvider
    {
    }
}
