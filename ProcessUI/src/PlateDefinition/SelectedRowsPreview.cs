/*
 * Shows which of eight rows are selected by keeping a PreviewRows list of eight on/off states in
 * step with the SelectedRows list. Setting SelectedRows moves the collection-change subscription
 * from the old list to the new one and rebuilds the states. Later changes to the subscribed list
 * rebuild them again. Each rebuild creates a new list and assigns it to PreviewRows, so anything
 * bound to PreviewRows sees one property change per rebuild.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Collections.Specialized;
using Welrevia.Utility.Collections;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.ProcessUI.PlateDefinition
{
    public partial class SelectedRowsPreview : WelreviaViewBase, ISelectedRowsPreview
    {
        /// <summary>
        /// Registered with a null default and a change callback, so the control starts with no
        /// selection and all rows off.
        /// </summary>
        public static readonly DependencyProperty SelectedRowsProperty = DependencyProperty.Register(
            "SelectedRows",
            typeof(WelreviaObservableList<RowId>),
            typeof(SelectedRowsPreview),
            new PropertyMetadata(null, OnSelectedRowsChanged));

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: It is the intended design to set the lists from outside.")]
        public WelreviaObservableList<RowId> SelectedRows
        {
            get { return (WelreviaObservableList<RowId>)GetValue(SelectedRowsProperty); }
            set { SetValue(SelectedRowsProperty, value); }
        }

        private static void OnSelectedRowsChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SelectedRowsPreview senderSelectedRowsPreview = sender as SelectedRowsPreview;
            if (senderSelectedRowsPreview != null)
            {
                WelreviaObservableList<RowId> oldCollection = args.OldValue as WelreviaObservableList<RowId>;
                if (oldCollection != null)
                {
                    // Detaching stops the old list's later changes from rebuilding this preview,
                    // and the old list no longer holds this control through the handler.
                    oldCollection.CollectionChanged -= senderSelectedRowsPreview.SelectedRows_CollectionChanged;
                }

                WelreviaObservableList<RowId> newCollection = args.NewValue as WelreviaObservableList<RowId>;
                if (newCollection != null)
                {
                    newCollection.CollectionChanged += senderSelectedRowsPreview.SelectedRows_CollectionChanged;
                }

                // Rebuilt at once so the preview matches the new list, and also when the new value
                // is null.
                senderSelectedRowsPreview.UpdateRowsFromSelectedRows();
            }
        }

        private void SelectedRows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateRowsFromSelectedRows();
        }

        private void UpdateRowsFromSelectedRows()
        {
            const int NumRows = 8;
            var tempPreviewRows = new WelreviaObservableList<PreviewRowState>();

            for (int rowIndex = 0; rowIndex < NumRows; rowIndex++)
            {
                tempPreviewRows.Add(new PreviewRowState(false));
            }

            if (this.SelectedRows != null)
            {
                foreach (RowId row in this.SelectedRows)
                {
                    // A row's numeric value is used as its index, so it must lie between 0 and 7
                    // or the indexer throws. A duplicate row only sets the same slot again.
                    tempPreviewRows[(int)row] = new PreviewRowState(true);
                }
            }

            this.PreviewRows = tempPreviewRows;
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "JD: It is the intended design to set the lists from outside.")]
        public WelreviaObservableList<PreviewRowState> PreviewRows
        {
            get { return (WelreviaObservableList<PreviewRowState>)GetValue(PreviewRowsProperty); }
            set { SetValue(PreviewRowsProperty, value); }
        }

        public static readonly DependencyProperty PreviewRowsProperty = DependencyProperty.Register(
            "PreviewRows",
            typeof(WelreviaObservableList<PreviewRowState>),
            typeof(SelectedRowsPreview),
            new PropertyMetadata(null, OnPreviewRowsChanged));

        private static void OnPreviewRowsChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
        }
    }
}
