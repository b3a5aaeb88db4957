namespace Welrevia.Tests.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using Welrevia.Utility.Collections;
    using Xunit;

    public class CollectionTests
    {
        [Fact]
        public void ObservableList_AnnouncesStartChangeAndCompletion()
        {
            WelreviaObservableList<int> list = new WelreviaObservableList<int>(new List<int> { 3 });
            List<string> log = new List<string>();
            list.TransactionStartNotification += (s, e) => log.Add("start " + e.Action);
            list.CollectionChanged += (s, e) => log.Add("changed " + e.Action);
            list.TransactionCompletedNotification += (s, e) => log.Add("completed " + e.Action + " " + string.Join(",", (e.NewItems ?? new int[0]).Cast<int>()));

            list.AddRange(new[] { 1, 2 });
            list.RemoveAt(0);

            Assert.Equal(new[] { 1, 2 }, list);
            Assert.Equal(
                new[]
                {
                    "start StartAddItems", "changed Reset", "completed AddItemsCompleted 1,2",
                    "start StartRemoveItems", "changed Remove", "completed RemoveItemsCompleted "
                },
                log);
        }

        [Fact]
        public void ObservableList_SortKeepsTheOrderOfEqualItems_AndRejectsWrongTypes()
        {
            WelreviaObservableList<string> list = new WelreviaObservableList<string>(new[] { "bb", "a", "cc", "d" });
            list.Sort((x, y) => x.Length.CompareTo(y.Length));

            Assert.Equal(new[] { "a", "d", "bb", "cc" }, list);
            Assert.Throws<ArgumentException>(() => ((IWelreviaObservableCollection)list).AddRange(new object[] { 5 }));
        }

        [Fact]
        public void TransactionalList_AnnouncesOnceAtTheEnd_AndCancelRestores()
        {
            WelreviaObservableTransactionalList<int> list = new WelreviaObservableTransactionalList<int>(new List<int> { 1 });
            List<NotifyCollectionChangedAction> changes = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => changes.Add(e.Action);

            list.BeginTransaction();
            list.Add(2);
            list.Add(3);
            Assert.Empty(changes);
            list.EndTransaction();
            Assert.Equal(new List<NotifyCollectionChangedAction> { NotifyCollectionChangedAction.Reset }, changes);

            list.BeginTransaction();
            list.Clear();
            list.CancelTransaction();
            Assert.Equal(new[] { 1, 2, 3 }, list);
            Assert.Throws<InvalidOperationException>(() => list.EndTransaction());
            list.HasTransactional = false;
            Assert.Throws<InvalidOperationException>(() => list.BeginTransaction());
        }

        [Fact]
        public void LimitedStack_DropsTheOldestBeyondItsCapacity()
        {
            WelreviaLimitedStackCollection<int> stack = new WelreviaLimitedStackCollection<int>(2);
            stack.Push(1);
            stack.Push(2);
            stack.Push(3);

            Assert.Equal(new[] { 3, 2 }, stack);
            Assert.Equal(3, stack.Pop());
            Assert.Equal(2, stack.Peek());
            Assert.False(new WelreviaLimitedStackCollection<int>(0).Push(1));
        }
    }
}
