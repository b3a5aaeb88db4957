namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// Access to the clipboard, registered for the view models that copy and paste.
    /// </summary>
    public interface IClipboardProvider
    {
    }
}
