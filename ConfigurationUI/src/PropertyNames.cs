namespace Welrevia.ConfigurationUI
{
    /// <summary>
    /// The names of the view models' properties that are announced as changed.
    /// </summary>
    internal static class PropertyNames
    {
        /// <summary>
        /// The state machine of a view model.
        /// </summary>
        public const string StateMachine = "StateMachine";
    }
}
