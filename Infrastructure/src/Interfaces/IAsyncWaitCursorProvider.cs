namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// Shows the wait cursor while the application is busy.
    /// </summary>
    public interface IAsyncWaitCursorProvider
    {
        /// <summary>
        /// Shows or hides the wait cursor.
        /// </summary>
        /// <param name="setCursor">True to show the wait cursor.</param>
        void SetWaitCursor(bool setCursor);
    }
}
