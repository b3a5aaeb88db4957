namespace Welrevia.Utility.Collections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Resources;

    /// <summary>
    /// General purpose observable collection: every change is announced by
    /// <see cref="TransactionStartNotification"/>, then <see cref="CollectionChanged"/>, then
    /// <see cref="TransactionCompletedNotification"/>. Range operations are announced once, as a reset.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    [Serializable]
    public class WelreviaObservableCollection<T> : IWelreviaObservableCollection<T>, IWelreviaObservableCollection, INotifyPropertyChanged
    {
        /// <summary>
        /// The items.
        /// </summary>
        private readonly List<T> items;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollection{T}"/> class.
        /// </summary>
        public WelreviaObservableCollection()
            : this(new List<T>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableCollection{T}"/> class with a copy of the items.
        /// </summary>
        /// <param name="items">The items.</param>
        public WelreviaObservableCollection(IEnumerable<T> items)
        {
            this.items = new List<T>(items);
        }

        /// <inheritdoc />
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <inheritdoc />
        [field: NonSerialized]
        public event EventHandler<WelreviaObservableCollectionTransactionStartEventArgs> TransactionStartNotification;

        /// <inheritdoc />
        [field: NonSerialized]
        public event EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs> TransactionCompletedNotification;

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <inheritdoc />
        public bool IsReadOnly
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)this.items).SyncRoot; }
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        protected List<T> Items
        {
            get { return this.items; }
        }

        /// <inheritdoc />
        public void Add(T item)
        {
            this.InsertItem(this.items.Count, item);
        }

        /// <inheritdoc />
        public void AddRange(IEnumerable<T> items)
        {
            List<T> added = items.ToList();
            if (added.Count == 0)
            {
                return;
            }

            this.Change(WelreviaTransactionStartNotificationAction.StartAddItems, WelreviaTransactionCompletedNotificationAction.AddItemsCompleted, null, added, () => this.items.AddRange(added), new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <inheritdoc />
        public bool Remove(T item)
        {
            int index = this.items.IndexOf(item);
            if (index < 0)
            {
                return false;
            }

            this.RemoveItem(index);
            return true;
        }

        /// <inheritdoc />
        public bool RemoveRange(IEnumerable<T> items)
        {
            List<T> removed = items.Where(this.items.Contains).ToList();
            if (removed.Count == 0)
            {
                return false;
            }

            this.Change(WelreviaTransactionStartNotificationAction.StartRemoveItems, WelreviaTransactionCompletedNotificationAction.RemoveItemsCompleted, removed, null, () => removed.ForEach(item => this.items.Remove(item)), new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            return true;
        }

        /// <inheritdoc />
        public void Clear()
        {
            List<T> removed = this.items.ToList();
            this.Change(WelreviaTransactionStartNotificationAction.StartReset, WelreviaTransactionCompletedNotificationAction.ResetCompleted, removed, null, this.items.Clear, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <inheritdoc />
        public bool Contains(T item)
        {
            return this.items.Contains(item);
        }

        /// <inheritdoc />
        public void CopyTo(T[] array, int arrayIndex)
        {
            this.items.CopyTo(array, arrayIndex);
        }

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)this.items).CopyTo(array, index);
        }

        /// <inheritdoc />
        public void AddRange(IEnumerable items)
        {
            this.AddRange(Cast(items));
        }

        /// <inheritdoc />
        public bool RemoveRange(IEnumerable items)
        {
            return this.RemoveRange(Cast(items));
        }

        /// <summary>
        /// Inserts an item at the index and announces it.
        /// </summary>
        protected void InsertItem(int index, T item)
        {
            this.Change(WelreviaTransactionStartNotificationAction.StartAddItems, WelreviaTransactionCompletedNotificationAction.AddItemsCompleted, null, new List<T> { item }, () => this.items.Insert(index, item), new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        /// <summary>
        /// Removes the item at the index and announces it.
        /// </summary>
        protected void RemoveItem(int index)
        {
            T item = this.items[index];
            this.Change(WelreviaTransactionStartNotificationAction.StartRemoveItems, WelreviaTransactionCompletedNotificationAction.RemoveItemsCompleted, new List<T> { item }, null, () => this.items.RemoveAt(index), new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        /// <summary>
        /// Replaces the item at the index and announces it.
        /// </summary>
        protected void SetItem(int index, T item)
        {
            T old = this.items[index];
            this.Change(WelreviaTransactionStartNotificationAction.StartReplaceItems, WelreviaTransactionCompletedNotificationAction.ReplaceItemsCompleted, new List<T> { old }, new List<T> { item }, () => this.items[index] = item, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index));
        }

        /// <summary>
        /// Runs a change between its start and completed notifications.
        /// </summary>
        /// <param name="start">The start action.</param>
        /// <param name="completed">The completed action.</param>
        /// <param name="oldItems">The items removed, or null.</param>
        /// <param name="newItems">The items added, or null.</param>
        /// <param name="change">The change itself.</param>
        /// <param name="collectionChange">The change as announced by <see cref="CollectionChanged"/>.</param>
        protected void Change(WelreviaTransactionStartNotificationAction start, WelreviaTransactionCompletedNotificationAction completed, IList oldItems, IList newItems, Action change, NotifyCollectionChangedEventArgs collectionChange)
        {
            int count = this.items.Count;
            this.OnTransactionStart(new WelreviaObservableCollectionTransactionStartEventArgs(start, oldItems, newItems));
            change();
            this.OnCollectionChanged(collectionChange);
            if (count != this.items.Count)
            {
                this.OnPropertyChanged("Count");
            }

            this.OnPropertyChanged("Item[]");
            this.OnTransactionCompleted(new WelreviaObservableCollectionTransactionCompletedEventArgs(completed, oldItems, newItems));
        }

        /// <summary>
        /// Raises <see cref="CollectionChanged"/>.
        /// </summary>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises <see cref="TransactionStartNotification"/>.
        /// </summary>
        protected virtual void OnTransactionStart(WelreviaObservableCollectionTransactionStartEventArgs e)
        {
            EventHandler<WelreviaObservableCollectionTransactionStartEventArgs> handler = this.TransactionStartNotification;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises <see cref="TransactionCompletedNotification"/>.
        /// </summary>
        protected virtual void OnTransactionCompleted(WelreviaObservableCollectionTransactionCompletedEventArgs e)
        {
            EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs> handler = this.TransactionCompletedNotification;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Checks that every item is a <typeparamref name="T"/>.
        /// </summary>
        /// <exception cref="ArgumentException">An item is of another type.</exception>
        private static List<T> Cast(IEnumerable items)
        {
            List<T> list = new List<T>();
            foreach (object item in items)
            {
                if (!(item is T) && !(item == null && default(T) == null))
                {
                    throw new ArgumentException(StringFormatter.Format(Messages.WelreviaObservableCollection_WrongType, item == null ? "null" : item.GetType().Name, typeof(WelreviaObservableCollection<T>).Name));
                }

                list.Add((T)item);
            }

            return list;
        }
    }

    /// <summary>
    /// An observable list: the observable collection with positions, moves and sorting.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    [Serializable]
    public class WelreviaObservableList<T> : WelreviaObservableCollection<T>, IList<T>, IList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableList{T}"/> class.
        /// </summary>
        public WelreviaObservableList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableList{T}"/> class with a copy of the items.
        /// </summary>
        /// <param name="items">The items.</param>
        public WelreviaObservableList(IEnumerable<T> items)
            : base(items)
        {
        }

        /// <inheritdoc />
        public T this[int index]
        {
            get { return this.Items[index]; }
            set { this.SetItem(index, value); }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        /// <inheritdoc />
        public int IndexOf(T item)
        {
            return this.Items.IndexOf(item);
        }

        /// <inheritdoc />
        public void Insert(int index, T item)
        {
            this.InsertItem(index, item);
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            this.RemoveItem(index);
        }

        /// <summary>
        /// Moves the item at <paramref name="oldIndex"/> to <paramref name="newIndex"/>.
        /// </summary>
        public void Move(int oldIndex, int newIndex)
        {
            T item = this.Items[oldIndex];
            this.Change(WelreviaTransactionStartNotificationAction.StartMoveItems, WelreviaTransactionCompletedNotificationAction.MoveItemsCompleted, new List<T> { item }, new List<T> { item }, () =>
            {
                this.Items.RemoveAt(oldIndex);
                this.Items.Insert(newIndex, item);
            }, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, newIndex, oldIndex));
        }

        /// <summary>
        /// Sorts the items with the default comparer.
        /// </summary>
        public void Sort()
        {
            this.Sort(Comparer<T>.Default);
        }

        /// <summary>
        /// Sorts the items with the comparer; the order of equal items is kept.
        /// </summary>
        public void Sort(IComparer<T> comparer)
        {
            List<T> sorted = this.Items.Select((item, index) => new { item, index }).OrderBy(pair => pair.item, comparer).ThenBy(pair => pair.index).Select(pair => pair.item).ToList();
            this.Change(WelreviaTransactionStartNotificationAction.StartReset, WelreviaTransactionCompletedNotificationAction.ResetCompleted, null, null, () =>
            {
                this.Items.Clear();
                this.Items.AddRange(sorted);
            }, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Sorts the items with the comparison; the order of equal items is kept.
        /// </summary>
        public void Sort(Comparison<T> comparison)
        {
            this.Sort(Comparer<T>.Create(comparison));
        }

        int IList.Add(object value)
        {
            this.Add((T)value);
            return this.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return value is T && this.Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return value is T ? this.IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            if (value is T)
            {
                this.Remove((T)value);
            }
        }
    }

    /// <summary>
    /// An observable list whose changes can be grouped into a transaction: between
    /// <see cref="BeginTransaction"/> and <see cref="EndTransaction"/> nothing is announced; the end announces
    /// all changes at once as a reset, <see cref="CancelTransaction"/> restores the items of the beginning.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    [Serializable]
    public class WelreviaObservableTransactionalList<T> : WelreviaObservableList<T>
    {
        /// <summary>
        /// The items at the beginning of the running transaction, or null.
        /// </summary>
        private List<T> itemsAtBegin;

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableTransactionalList{T}"/> class.
        /// </summary>
        public WelreviaObservableTransactionalList()
        {
            this.HasTransactional = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaObservableTransactionalList{T}"/> class with a copy of the items.
        /// </summary>
        /// <param name="items">The items.</param>
        public WelreviaObservableTransactionalList(IEnumerable<T> items)
            : base(items)
        {
            this.HasTransactional = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether transactions may be used.
        /// </summary>
        public bool HasTransactional { get; set; }

        /// <summary>
        /// Gets a value indicating whether a transaction is running.
        /// </summary>
        public bool IsInTransaction
        {
            get { return this.itemsAtBegin != null; }
        }

        /// <summary>
        /// Begins a transaction.
        /// </summary>
        /// <exception cref="InvalidOperationException">Transactions are not allowed or one is running.</exception>
        public void BeginTransaction()
        {
            if (!this.HasTransactional || this.IsInTransaction)
            {
                throw new InvalidOperationException(Messages.WelreviaObservableTransactionalList_BeginTransaction_InvalidOperation);
            }

            this.itemsAtBegin = this.Items.ToList();
            this.OnTransactionStart(new WelreviaObservableCollectionTransactionStartEventArgs(WelreviaTransactionStartNotificationAction.StartReset, this.itemsAtBegin, null));
        }

        /// <summary>
        /// Ends the transaction and announces its changes.
        /// </summary>
        /// <exception cref="InvalidOperationException">No transaction is running.</exception>
        public void EndTransaction()
        {
            List<T> oldItems = this.TakeItemsAtBegin();
            this.Announce(oldItems);
        }

        /// <summary>
        /// Cancels the transaction: the items of its beginning are restored.
        /// </summary>
        /// <exception cref="InvalidOperationException">No transaction is running.</exception>
        public void CancelTransaction()
        {
            List<T> oldItems = this.TakeItemsAtBegin();
            this.Items.Clear();
            this.Items.AddRange(oldItems);
            this.Announce(oldItems);
        }

        /// <inheritdoc />
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!this.IsInTransaction)
            {
                base.OnCollectionChanged(e);
            }
        }

        /// <inheritdoc />
        protected override void OnTransactionStart(WelreviaObservableCollectionTransactionStartEventArgs e)
        {
            if (!this.IsInTransaction)
            {
                base.OnTransactionStart(e);
            }
        }

        /// <inheritdoc />
        protected override void OnTransactionCompleted(WelreviaObservableCollectionTransactionCompletedEventArgs e)
        {
            if (!this.IsInTransaction)
            {
                base.OnTransactionCompleted(e);
            }
        }

        /// <inheritdoc />
        protected override void OnPropertyChanged(string propertyName)
        {
            if (!this.IsInTransaction)
            {
                base.OnPropertyChanged(propertyName);
            }
        }

        private List<T> TakeItemsAtBegin()
        {
            if (!this.IsInTransaction)
            {
                throw new InvalidOperationException(Messages.WelreviaObservableTransactionalList_EndTransaction_InvalidOperation);
            }

            List<T> oldItems = this.itemsAtBegin;
            this.itemsAtBegin = null;
            return oldItems;
        }

        private void Announce(List<T> oldItems)
        {
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            this.OnPropertyChanged("Count");
            this.OnPropertyChanged("Item[]");
            this.OnTransactionCompleted(new WelreviaObservableCollectionTransactionCompletedEventArgs(WelreviaTransactionCompletedNotificationAction.ResetCompleted, oldItems, this.Items.ToList()));
        }
    }
}
