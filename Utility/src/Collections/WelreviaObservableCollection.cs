namespace Welrevia.Utility.Collections
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Provides data for the events of lists that were created by the application
    /// and differ from the base collection of the list itself.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaObservableCollectionEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the items that were added to the <see cref="WelreviaObservableCollection&lt;T&gt;"/>
        /// </summary>
        private IEnumerable _addedItemsList;

        /// <summary>
        /// Contains the items that where removed from the <see cref="WelreviaObservableCollection&lt;T&gt;"/>
        /// </summary>
        private IEnumerable _removedItemsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionEventArgs" /> class
        /// with specific lists.
        /// </summary>
        /// <param name="oldItemList">List of items that were removed.</param>
        /// <param name="newItemList">List of items that were added.</param>
        public WelreviaObservableCollectionEventArgs(IEnumerable oldItemList, IEnumerable newItemList)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionEventArgs));
            _removedItemsList = oldItemList;
            _addedItemsList = newItemList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionEventArgs" /> class
        /// with specific items.
        /// </summary>
        /// <param name="oldItem">Instance that was removed.</param>
        /// <param name="newItem">Instance that was added.</param>
        public WelreviaObservableCollectionEventArgs(object oldItem, object newItem)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionEventArgs));
            IList oldList = new System.Collections.Generic.List<object>();
            IList newList = new System.Collections.Generic.List<object>();
            if (oldItem != null)
            {
                oldList.Add(oldItem);
                _removedItemsList = oldList;
            }

            if (newItem != null)
            {
                newList.Add(newItem);
                _addedItemsList = newList;
            }
        }

        #region Properties
        /// <summary>
        /// Gets a list of objects that were added.
        /// </summary>
        /// <value>
        /// The new items.
        /// </value>
        public IEnumerable NewItems
        {
            get { return this._addedItemsList; }
        }

        /// <summary>
        /// Gets a list of objects that were removed.
        /// </summary>
        /// <value>
        /// The old items.
        /// </value>
        public IEnumerable OldItems
        {
            get { return this._removedItemsList; }
        }
        #endregion Properties
    }

    /// <summary>
    /// Provides a notification action on list events.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the notification action.
    /// </typeparam>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaObservableCollectionGenericEventArgs<T> : WelreviaObservableCollectionEventArgs
    {
        /// <summary>
        /// Indicates which action happened with the list.
        /// </summary>
        private T _notificationAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionGenericEventArgs&lt;T&gt;" /> class
        /// with specific list objects.
        /// </summary>
        /// <param name="notificationAction">Enum designard whether an item was added or replaced.</param>
        /// <param name="oldItemList">List of items that were removed.</param>
        /// <param name="newItemList">List of items that were added.</param>
        public WelreviaObservableCollectionGenericEventArgs(T notificationAction, IEnumerable oldItemList, IEnumerable newItemList)
            : base(oldItemList, newItemList)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionGenericEventArgs<>));
            _notificationAction = notificationAction;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionGenericEventArgs&lt;T&gt;" /> class
        /// with specific items.
        /// </summary>
        /// <param name="notificationAction">Enum designard whether an item was added or replaced.</param>
        /// <param name="oldItem">Item that was removed.</param>
        /// <param name="newItem">Item that was added.</param>
        public WelreviaObservableCollectionGenericEventArgs(T notificationAction, object oldItem, object newItem)
            : base(oldItem, newItem)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionGenericEventArgs<>));
            _notificationAction = notificationAction;
        }

        #region Properties
        /// <summary>
        /// Gets the indicator whether an item was added or replaced.
        /// </summary>
        /// <value>
        /// The action.
        /// </value>
        public T Action
        {
            get { return this._notificationAction; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Provides a notification action on transaction committed/rollback.
    /// </summary>
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaObservableCollectionTransactionCompletedEventArgs : WelreviaObservableCollectionGenericEventArgs<WelreviaTransactionCompletedNotificationAction>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionTransactionCompletedEventArgs" /> class with specific list objects.
        /// </summary>
        /// <param name="notificationAction">The action that a wrapped method could be executed.</param>
        /// <param name="oldItemList">List of removed items.</param>
        /// <param name="newItemList">List of added items.</param>
        public WelreviaObservableCollectionTransactionCompletedEventArgs(WelreviaTransactionCompletedNotificationAction notificationAction, IEnumerable oldItemList, IEnumerable newItemList)
            : base(notificationAction, oldItemList, newItemList)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionTransactionCompletedEventArgs));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionTransactionCompletedEventArgs" /> class with specific items.
        /// </summary>
        /// <param name="notificationAction">The action that a wrapped method could be executed.</param>
        /// <param name="oldItem">Removed item.</param>
        /// <param name="newItem">Added item.</param>
        public WelreviaObservableCollectionTransactionCompletedEventArgs(WelreviaTransactionCompletedNotificationAction notificationAction, object oldItem, object newItem)
            : base(notificationAction, oldItem, newItem)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaObservableCollectionTransactionCompletedEventArgs));
        }
    }

    /// <summary>
    /// Provides a notification action before a change of the list starts.
    /// </summary>
    public class WelreviaObservableCollectionTransactionStartEventArgs : WelreviaObservableCollectionGenericEventArgs<WelreviaTransactionStartNotificationAction>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollectionTransactionStartEventArgs" /> class with specific list objects.
        /// </summary>
        /// <param name="notificationAction">The action that is about to be executed.</param>
        /// <param name="oldItemList">List of items to be removed.</param>
        /// <param name="newItemList">List of items to be added.</param>
        public WelreviaObservableCollectionTransactionStartEventArgs(WelreviaTransactionStartNotificationAction notificationAction, IEnumerable oldItemList, IEnumerable newItemList)
            : base(notificationAction, oldItemList, newItemList)
        {
        }
    }
}
