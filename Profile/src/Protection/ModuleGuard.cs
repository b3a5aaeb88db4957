namespace Welrevia.Profile
{
    using System.ComponentModel;

    /// <summary>
    /// Guards the profile module: its services start only when the module is licensed.
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    internal static class ModuleGuard
    {
        /// <summary>
        /// Validates the licence of the profile module.
        /// </summary>
        /// <exception cref="LicenseException">The module is not licensed.</exception>
        internal static void Initialize()
        {
            LicenseManager.Validate(typeof(ModuleGuard));
        }
    }
}
