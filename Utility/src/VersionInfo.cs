namespace Welrevia.Utility
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Gives the version of the program.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Gets the version of the program: the entry assembly's, or this assembly's when there is none.
        /// </summary>
        /// <returns>The version.</returns>
        public static Version GetVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(VersionInfo).Assembly;
            return assembly.GetName().Version;
        }
    }
}
