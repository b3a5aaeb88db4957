namespace Protection
{
    /// <summary>
    /// Guards the runtime of the profile module's resources.
    /// </summary>
    internal static class RuntimeGuard
    {
        /// <summary>
        /// Validates the licence of the profile module.
        /// </summary>
        internal static void Initialize()
        {
            Welrevia.Profile.ModuleGuard.Initialize();
        }
    }
}
