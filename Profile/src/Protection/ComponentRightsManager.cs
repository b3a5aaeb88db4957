namespace Welrevia.Profile
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Checks the rights to use a licensed component of the profile module.
    /// </summary>
    internal static class ComponentRightsManager
    {
        /// <summary>
        /// Validates the licence of the given component type through its licence provider.
        /// </summary>
        /// <param name="type">The licensed component type.</param>
        /// <exception cref="LicenseException">The component is not licensed.</exception>
        internal static void CheckLicense(Type type)
        {
            LicenseManager.Validate(type);
        }
    }
}
