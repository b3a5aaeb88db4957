namespace Welrevia.Infrastructure.Interfaces
{
    using System;

    /// <summary>
    /// A view model that edits data.
    /// </summary>
    public interface IEditorViewModel
    {
        /// <summary>
        /// Occurs when the user starts editing.
        /// </summary>
        event EventHandler EditingStarted;
    }
}
