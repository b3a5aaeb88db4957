namespace Welrevia.ProcessUI
{
    using System.ComponentModel;

    /// <summary>
    /// Settings of the process UI for the whole program.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Gets or sets a value indicating whether the program runs the automated tests of its views, which show no
        /// dialogs and command no instrument.
        /// </summary>
        public static bool TestRunningMode { get; set; }

        /// <summary>
        /// Checks again that the program is licensed for the licensed class of the instance.
        /// </summary>
        /// <param name="instance">The instance of the licensed class.</param>
        /// <exception cref="LicenseException">The program has no valid licence.</exception>
        internal static void LicenseTrap(this object instance)
        {
            LicenseManager.Validate(instance.GetType(), instance);
        }
    }
}
