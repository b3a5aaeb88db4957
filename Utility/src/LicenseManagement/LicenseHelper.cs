namespace Welrevia.Utility.LicenseManagement
{
    using System.ComponentModel;

    /// <summary>
    /// Tells which licensed parts of the program the licence grants.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public sealed class LicenseHelper
    {
        private static readonly LicenseHelper current = new LicenseHelper();

        private LicenseHelper()
        {
        }

        /// <summary>
        /// Gets the licence helper of the program.
        /// </summary>
        public static LicenseHelper Current
        {
            get { return current; }
        }

        /// <summary>
        /// Gets a value indicating whether the licence grants the software that drives the instrument.
        /// </summary>
        public bool LicenseRobotSoftware
        {
            get { return LicenseManager.IsValid(typeof(LicenseHelper)); }
        }
    }
}
