namespace Welrevia.CommonServices
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads the data files that ship with the program (the Data folder, embedded into the assembly): the
    /// defaults that a first run saves into the data folder.
    /// </summary>
    internal static class ShippedData
    {
        /// <summary>
        /// Deserializes a shipped data file.
        /// </summary>
        /// <typeparam name="T">The type the file holds.</typeparam>
        /// <param name="fileName">The name of the file in the Data folder.</param>
        /// <returns>The content.</returns>
        internal static T Load<T>(string fileName)
        {
            using (Stream stream = typeof(ShippedData).Assembly.GetManifestResourceStream("Welrevia.CommonServices.Data." + fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
