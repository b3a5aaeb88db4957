namespace Welrevia.Utility
{
    using System;
    using System.IO;

    /// <summary>
    /// The settings of the program that are fixed before the system settings are read.
    /// </summary>
    public static class WelreviaApplicationSettings
    {
        private static string dataFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Welrevia", "Data");

        private static string logFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Welrevia", "Logs");

        /// <summary>
        /// Gets or sets the folder of the log files; "Welrevia\Logs" in the common application data by default.
        /// </summary>
        public static string LogFolderPath
        {
            get { return logFolderPath; }
            set { logFolderPath = value; }
        }

        /// <summary>
        /// Gets or sets the folder of the program's data (system settings, constants, users, roles); "Welrevia\Data" in the
        /// common application data by default. The folders that the system settings name lie below it unless they are rooted.
        /// </summary>
        public static string DataFolderPath
        {
            get { return dataFolderPath; }
            set { dataFolderPath = value; }
        }
    }
}
