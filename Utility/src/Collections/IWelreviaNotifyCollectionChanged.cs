using System;
using System.Collections.Specialized;

namespace Welrevia.Utility.Collections
{
    /// <summary>
    /// Notification interface for <see cref="WelreviaObservableCollection{T}"/>.
    /// </summary>
    public interface IWelreviaNotifyCollectionChanged : INotifyCollectionChanged
    {
        /// <summary>
        /// Notification event that occurs before a change to the collection.
        /// </summary>
        event EventHandler<WelreviaObservableCollectionTransactionStartEventArgs> TransactionStartNotification;

        /// <summary>
        /// Notification event that occurs after a change to the collection.
        /// </summary>
        event EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs> TransactionCompletedNotification;
    }
}
