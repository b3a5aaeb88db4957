namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    using System.Collections.Generic;

    /// <summary>
    /// The names that Windows reserves for devices and that no file or folder may have.
    /// </summary>
    public static class ReservedFileName
    {
        /// <summary>
        /// Returns the reserved names.
        /// </summary>
        /// <returns>The reserved names.</returns>
        public static List<string> GetReservedfileNameList()
        {
            List<string> names = new List<string> { "CON", "PRN", "AUX", "NUL" };
            for (int number = 1; number <= 9; number++)
            {
                names.Add("COM" + number);
                names.Add("LPT" + number);
            }

            return names;
        }
    }
}
