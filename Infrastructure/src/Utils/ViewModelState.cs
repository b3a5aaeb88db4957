namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Collects the states for a simple state machine that controls
    /// which operations are permitted on the same ViewModel simultaneously
    /// </summary>
    public enum ViewModelState
    {
        /// <summary>
        /// Being 0, this is the default value, so an unset state starts here.
        /// </summary>
        ContextNotLoaded = 0,
        DataNotSelected,
        DataSelected,
        EditingValid,
        EditingNotValid,
    }
}
