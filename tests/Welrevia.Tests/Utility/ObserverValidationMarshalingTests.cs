namespace Welrevia.Tests.Utility
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.Utility.BaseClasses;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Helpers;
    using Xunit;

    public class ObserverValidationMarshalingTests
    {
        public class Node : INotifyPropertyChanged
        {
            private Node child;
            private int value;

            public event PropertyChangedEventHandler PropertyChanged;

            public Node Child
            {
                get { return this.child; }
                set { this.child = value; this.Raise("Child"); }
            }

            public int Value
            {
                get { return this.value; }
                set { this.value = value; this.Raise("Value"); }
            }

            public WelreviaObservableList<Node> Items { get; } = new WelreviaObservableList<Node>();

            private void Raise(string name)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        [HasSelfValidation]
        public class Sample : ValidationBase
        {
            [RangeValidator(0, RangeBoundaryType.Inclusive, 10, RangeBoundaryType.Inclusive, MessageTemplate = "Volume out of range")]
            public int Volume { get; set; }

            public string Name { get; set; }

            [SelfValidation]
            public void CheckName(ValidationResults results)
            {
                if (string.IsNullOrEmpty(this.Name))
                {
                    results.AddResult(new ValidationResult("Name missing", this, "Name", string.Empty, null));
                }
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Pair
        {
            public int A;
            public double B;
        }

        [Fact]
        public void ChangeObserver_NoticesDeepAndCollectionChanges()
        {
            Node root = new Node { Child = new Node { Child = new Node() } };
            root.Items.Add(new Node());
            List<string> paths = new List<string>();
            ChangeObserver observer = new ChangeObserver(root);
            observer.ObservedInstanceChanged += (s, e) => paths.Add(e.ChangedPath);

            root.Child.Child.Value = 4;
            root.Items[0].Value = 1;
            Node replaced = root.Child;
            root.Child = new Node();
            replaced.Value = 9;
            root.Child.Value = 2;

            Assert.Equal(new[] { "Child.Child.Value", "Items[0].Value", "Child", "Child.Value" }, paths);
        }

        [Fact]
        public void ValidationBase_SurfacesAttributeAndSelfValidationErrors()
        {
            Sample sample = new Sample { Volume = 11, Name = "ok" };

            Assert.Equal("Volume out of range", sample["Volume"]);
            Assert.False(sample.IsValid());
            sample.Volume = 10;
            sample.Name = null;
            Assert.Null(sample["Volume"]);
            Assert.Equal("Name missing", sample.Error);
            sample.Name = "ok";
            Assert.True(sample.IsValid());
        }

        [Fact]
        public void MarshalingHelper_StructArraysSurviveTheRoundTrip()
        {
            Pair[] pairs = { new Pair { A = 1, B = 0.5 }, new Pair { A = 2, B = -3 } };
            Assert.Equal(pairs, MarshalingHelper.StructArrayFromIntPtr<Pair>(MarshalingHelper.IntPtrFromStructArray(pairs), 2));

            Pair[,] grid = { { new Pair { A = 1 }, new Pair { A = 2 } }, { new Pair { A = 3 }, new Pair { A = 4 } } };
            Assert.Equal(grid, MarshalingHelper.StructArray2DimFromIntPtr<Pair>(MarshalingHelper.IntPtrFromStructArray2Dim(grid), 2, 2));
        }
    }
}
