namespace WelreVia.Shared.Exceptions
{
    using System.ComponentModel;
    using Welrevia.Infrastructure;

    /// <summary>
    /// The licence check that the protected classes run when they are created.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public static class LicenseChecks
    {
        /// <summary>
        /// Checks that the program is licensed.
        /// </summary>
        /// <exception cref="LicenseException">The program has no valid licence.</exception>
        public static void DoPropertyChecks()
        {
            LicenseManager.Validate(typeof(LicenseChecks));
        }
    }
}
