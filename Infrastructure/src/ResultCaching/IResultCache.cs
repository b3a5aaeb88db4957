using System.Collections.Generic;

namespace Welrevia.Infrastructure.ResultCaching
{
    /// <summary>
    /// Interface for managing of cached results.
    /// </summary>
    public interface IResultCache
    {
        /// <summary>
        /// Preserves the list of cached results.
        /// </summary>
        Queue<string> ResultQueue { get; }
    }
}
