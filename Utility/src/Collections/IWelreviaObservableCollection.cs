using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Welrevia.Utility.Collections
{
    /// <summary>
    /// Non-generic that exposes general purpose functionality for <see cref="IWelreviaObservableCollection{T}"/>.
    /// </summary>
    public interface IWelreviaObservableCollection: IEnumerable, ICollection, INotifyCollectionChanged, IWelreviaNotifyCollectionChanged 
    {
        /// <summary>
        /// Performs the add operation on a range of items.
        /// </summary>
        /// <param name="items">The items to be added.</param>
        void AddRange(IEnumerable items);

        /// <summary>
        /// Performs the remove operation on a range of items.
        /// </summary>
        /// <param name="items">The items to be remove.</param>
        /// <returns>True if any of the items removed from the underlying collection; otherwise, false.</returns>
        bool RemoveRange(IEnumerable items);
    }
}
