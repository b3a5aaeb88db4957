namespace Welrevia.Infrastructure
{
    using System.ComponentModel;

    /// <summary>
    /// Starts the IntelliLock runtime for the protected classes of this assembly.
    /// </summary>
    internal static class ProtectionRuntime
    {
        /// <summary>
        /// Reads the program's licence once, so that its status is known before the first licence check.
        /// </summary>
        internal static void Initialize()
        {
            new global::Licensing.DesignTimeLicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(ProtectionRuntime), null, false);
        }
    }
}
