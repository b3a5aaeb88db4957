using System.Collections.Generic;

namespace Welrevia.Infrastructure.Interfaces.Sample
{
    /// <summary>
    /// Converts the WelreVia run data to the common Welrevia result format.
    /// </summary>
    public interface IConverterService : IService
    {
        /// <summary>
        /// Returns a handle; pass it to Abort to stop this conversion.
        /// </summary>
        long ConvertHdaFiles(List<string> fileNamePaths);
    
        /// <summary>
        /// Aborts the conversion.
        /// </summary>
        /// <param name="handleId">Handle Id.</param>
        void Abort(long handleId);
        /// <summary>
        /// Check this before calling ConvertHdaFiles.
        /// </summary>
        bool CanConvertHda();
    }
}
