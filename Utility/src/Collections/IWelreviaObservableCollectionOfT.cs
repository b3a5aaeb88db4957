using System.Collections.Generic;

namespace Welrevia.Utility.Collections
{
    /// <summary>
    /// General purpose list (collection) with additional tweaks and events.
    /// <remarks>
    /// <para>
    /// Extends <see cref="ICollection{T}"/> interface with additional methods.
    /// </para>
    /// </remarks>
    /// </summary>
    public interface IWelreviaObservableCollection<T> : ICollection<T>
    {
        /// <summary>
        /// Performs the add operation on a range of items.
        /// </summary>
        /// <param name="items">The items to be added.</param>
        void AddRange(IEnumerable<T> items);

        /// <summary>
        /// Performs the remove operation on a range of items.
        /// </summary>
        /// <param name="items">The items to be remove.</param>
        /// <returns>True if any of the items removed from the underlying collection; otherwise, false.</returns>
        bool RemoveRange(IEnumerable<T> items);
    }
}
