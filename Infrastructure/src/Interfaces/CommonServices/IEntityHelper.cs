using System.Collections.Generic;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    /// <summary>
    /// Interface for accessing file extension of certain entity types.
    /// </summary>
    public interface IEntityHelper
    {
        /// <summary>
        /// Get file extension for certain entity type.
        /// </summary>
        /// <param name="entityType">Query entity type.</param>
        /// <returns>File extension for passed entity type.</returns>
        string GetEntityTypeFileExtension(EntityType entityType);

        /// <summary>
        /// Return a list of file extension (without dots) that are used by the file provider.
        /// </summary>
        /// <returns>List of file extensions (without dots).</returns>
        List<string> GetFileExtensions();
    }
}
