namespace Welrevia.ProcessUI
{
    using System.ComponentModel;

    /// <summary>
    /// Tells whether the code runs in a designer rather than in the program.
    /// </summary>
    public static class DesignMode
    {
        /// <summary>
        /// Gets a value indicating whether the code runs in a designer.
        /// </summary>
        public static bool IsInDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        /// <summary>
        /// Tells whether the instance runs in a designer.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>True in a designer.</returns>
        internal static bool IsDesignMode(this object instance)
        {
            return IsInDesignMode;
        }
    }
}
