namespace Welrevia.Profile
{
    using System.ComponentModel;
    using StringProtection;

    /// <summary>
    /// The protection checkpoints and protected strings of the profile module.
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    internal static class ProtectedRuntime
    {
        /// <summary>
        /// Checks the protection at the given checkpoint.
        /// </summary>
        /// <param name="checkpoint">The checkpoint id.</param>
        /// <returns>True if the protection refuses the checkpoint, i.e. the module is not licensed.</returns>
        internal static bool Check(int checkpoint)
        {
            return !LicenseManager.IsValid(typeof(ProtectedRuntime));
        }

        /// <summary>
        /// Gets the protected string with the given id.
        /// </summary>
        /// <param name="id">The string id.</param>
        /// <returns>The string.</returns>
        internal static string GetString(int id)
        {
            return StringTable.Get(id);
        }
    }
}
