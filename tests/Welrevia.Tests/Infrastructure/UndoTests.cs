namespace Welrevia.Tests.Infrastructure
{
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Undo;
    using Xunit;

    public class UndoTests
    {
        [Fact]
        public void UndoPointsAreUndoneAndRedoneWithoutRecordingTheUndoItself()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                UndoManager undoManager = context.Container.Resolve<UndoManager>();
                CounterViewModel counter = new CounterViewModel(context.Container);
                counter.SetValue(1);
                counter.SetValue(2);

                undoManager.Undo();
                Assert.Equal(1, counter.Value);
                Assert.Single(undoManager.UndoStack);
                Assert.True(undoManager.CanRedo());

                undoManager.Redo();
                Assert.Equal(2, counter.Value);
                Assert.Equal(2, undoManager.UndoStack.Count());

                undoManager.Undo();
                counter.SetValue(5);
                Assert.False(undoManager.CanRedo());
            }
        }

        [Fact]
        public void ACompositeUndoPointUndoesItsItemsTogetherOnceCommitted()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                UndoManager undoManager = context.Container.Resolve<UndoManager>();
                CounterViewModel counter = new CounterViewModel(context.Container);
                counter.BeginComposite("both");
                counter.SetValue(1);
                counter.SetValue(2);
                counter.Commit();

                Assert.Equal("both", undoManager.TopmostUndoItemDescription);
                undoManager.Undo();
                Assert.Equal(0, counter.Value);
                Assert.False(undoManager.CanUndo());

                undoManager.Redo();
                Assert.Equal(2, counter.Value);
            }
        }

        [Fact]
        public void TheStackKeepsTheLastTenPointsAndInvalidationEmptiesBothStacks()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                UndoManager undoManager = context.Container.Resolve<UndoManager>();
                CounterViewModel counter = new CounterViewModel(context.Container);
                for (int value = 1; value <= 12; value++)
                {
                    counter.SetValue(value);
                }

                Assert.Equal(10, undoManager.UndoStack.Count());
                undoManager.Undo();
                counter.Invalidate();

                Assert.False(undoManager.CanUndo());
                Assert.False(undoManager.CanRedo());
                Assert.Throws<System.InvalidOperationException>(() => undoManager.Undo());
            }
        }

        /// <summary>
        /// A view model whose value changes are undoable.
        /// </summary>
        internal sealed class CounterViewModel : UndoViewModelBase
        {
            public CounterViewModel(IUnityContainer container)
                : base(container)
            {
            }

            public int Value { get; private set; }

            public void SetValue(int value)
            {
                IUndoItem undoItem = new SetValueUndoItem(this, this.Value);
                this.Value = value;
                this.CreateUndoPoint(undoItem);
            }

            public void BeginComposite(string description)
            {
                this.CreateUndoPoint(new CompositeStackUndoItem(description));
            }

            public void Commit()
            {
                this.CommitUndoPoint();
            }

            public void Invalidate()
            {
                this.InvalidateUndoStack();
            }
        }

        private sealed class SetValueUndoItem : UndoItem
        {
            private readonly CounterViewModel counter;
            private readonly int value;

            public SetValueUndoItem(CounterViewModel counter, int value)
            {
                this.counter = counter;
                this.value = value;
            }

            public override string Description
            {
                get { return "set " + this.value; }
            }

            protected override IUndoItem OnUndo()
            {
                IUndoItem redoItem = new SetValueUndoItem(this.counter, this.counter.Value);
                this.counter.SetValue(this.value);
                return redoItem;
            }
        }
    }
}
