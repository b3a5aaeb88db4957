namespace Interop
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// The IntelliLock runtime's access to the data that the protection step embeds into the protected assembly:
    /// the string table (resource "IntelliLock.StringTable": at each offset a 32-bit length and that many UTF-8
    /// bytes) and the feature markers (resource "IntelliLock.Markers": one byte per marker). An assembly that was
    /// not protected has neither, so every string is empty and every marker is unset.
    /// </summary>
    internal static class ProcessMemory
    {
        private static readonly byte[] StringTable = ReadResource("IntelliLock.StringTable");

        private static readonly byte[] Markers = ReadResource("IntelliLock.Markers");

        /// <summary>
        /// Decodes the string stored at the offset of the string table.
        /// </summary>
        /// <param name="offset">The offset in the string table.</param>
        /// <returns>The string, or an empty string when the table does not hold one there.</returns>
        internal static string DecodeStringAt(int offset)
        {
            if (offset < 0 || offset + 4 > StringTable.Length)
            {
                return string.Empty;
            }

            int length = BitConverter.ToInt32(StringTable, offset);
            if (length <= 0 || offset + 4 + length > StringTable.Length)
            {
                return string.Empty;
            }

            return Encoding.UTF8.GetString(StringTable, offset + 4, length);
        }

        /// <summary>
        /// Tells whether the protection step set the marker.
        /// </summary>
        /// <param name="index">The index of the marker.</param>
        /// <returns>True when the marker is set.</returns>
        internal static bool HasMarkerAt(int index)
        {
            return index >= 0 && index < Markers.Length && Markers[index] != 0;
        }

        /// <summary>
        /// Gets the location of the assembly's file.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <returns>The path of the file, empty for an assembly loaded from bytes.</returns>
        internal static string GetAssemblyLocation(Assembly assembly)
        {
            return assembly.Location ?? string.Empty;
        }

        private static byte[] ReadResource(string name)
        {
            using (Stream stream = typeof(ProcessMemory).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return new byte[0];
                }

                MemoryStream buffer = new MemoryStream();
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
