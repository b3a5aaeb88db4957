using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// This control allows the selection of rows by using the mouse and displays a graphical visualization and validation of the generated set of sample rows.
    /// Interaction logic for SampleRowSelector.xaml
    /// </summary>
    public partial class SampleRowSelector : System.Windows.Controls.UserControl
    {
        #region Class Members

        #region Fields

        ////////////////////////////////////////////////////////////////////////////////////////////
        // This flags will be used to avoid event cycles caused by using public collections and too
        // to voided updating the demanded markers (only one is allowed) in single selection mode.

        /// <summary>
        /// True if the row indexes selection should be updated (if it was never set by the user or
        /// the user changes the selection.
        /// </summary>
        private bool LockUpdateRowsOnSelectionPlate = true;

        /// <summary>
        /// True if the additional marker sample coordinates selection should be updated (if it was
        /// never set by the user or the user changes the selection.
        /// </summary>
        private bool LockUpdateIsAdditonalMarkersOnSelectionPlate = true;

        /// <summary>
        /// True if the Demanded Marker Sample Coordinates should be updated (if it was never set by
        /// the user or the user changes the selection.
        /// </summary>
        private bool LockUpdateIsDemandedMarkersOnSelectionPlate = true;

        /// <summary>
        /// The Rubberband adorner
        /// </summary>
        private SampleRowSelectorRubberBandAdorner DragSelectRubberBandAdorner;

        /// <summary>
        /// The mouse position when we started dragging
        /// </summary>
        private Point DragSelectStartPosition;

        /// <summary>
        /// True if we want to start a dragselection on next mouse move event.
        /// This way we avoid the possibility to run into some cross event problems.
        /// </summary>
        private bool CheckForDrag;

        /// <summary>
        /// True if we are in the dragselction mode, that is we draw the adorner on mouse move.
        /// </summary>
        private bool IsInDragSelectionMode;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the SelectionPlate dependency property.
        /// </summary>
        internal static readonly DependencyProperty SelectionPlateProperty =
            DependencyProperty.Register(
                "SelectionPlate",
                typeof(SampleRowSelectorPlate),
                typeof(SampleRowSelector),
                new PropertyMetadata(null, OnSelectionPlateChanged));

        /// <summary>
        /// Identifies the SelectorMode dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectorModeProperty =
            DependencyProperty.Register(
                "SelectorMode",
                typeof(SampleRowSelectorMode),
                typeof(SampleRowSelector),
                new PropertyMetadata(SampleRowSelectorMode.PlateDefinition, OnSelectorModeChanged));

        /// <summary>
        /// Identifies the AdditionalMarkerSampleCoordinates dependency property.
        /// </summary>
        public static readonly DependencyProperty AdditionalMarkerSampleCoordinatesProperty =
            DependencyProperty.Register(
                "AdditionalMarkerSampleCoordinates",
                typeof(WelreviaObservableList<SampleCoordinate>),
                typeof(SampleRowSelector),
                new FrameworkPropertyMetadata(null, OnAdditionalMarkerSampleCoordinatesChanged));

        /// <summary>
        /// Identifies the DemandedMarkerSampleCoordinates dependency property.
        /// </summary>
        public static readonly DependencyProperty DemandedMarkerSampleCoordinatesProperty =
            DependencyProperty.Register(
                "DemandedMarkerSampleCoordinates",
                typeof(WelreviaObservableList<SampleCoordinate>),
                typeof(SampleRowSelector),
                new FrameworkPropertyMetadata(null, OnDemandedMarkerSampleCoordinatesChanged));

        /// <summary>
        /// Identifies the LastRightClickedSample dependency property.
        /// </summary>
        public static readonly DependencyProperty LastRightClickedSampleProperty =
            DependencyProperty.Register(
                "LastRightClickedSample",
                typeof(SampleRowSelectorSample),
                typeof(SampleRowSelector),
                new PropertyMetadata(null, OnLastRightClickedSampleChanged));

        /// <summary>
        /// Identifies the SelectedRowIndexes dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedRowIndexesProperty =
            DependencyProperty.Register(
                "SelectedRowIndexes",
                typeof(WelreviaObservableList<int>),
                typeof(SampleRowSelector),
                new FrameworkPropertyMetadata(null, OnSelectedRowIndexesChanged));

        /// <summary>
        /// Identifies the SelectableRowIndexes dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectableRowIndexesProperty =
            DependencyProperty.Register(
                "SelectableRowIndexes",
                typeof(WelreviaObservableList<int>),
                typeof(SampleRowSelector),
                new PropertyMetadata(null, OnSelectableRowIndexesChanged));

        /// <summary>
        /// Identifies the IsRowSelectionAllowed dependency property.
        /// </summary>
        public static readonly DependencyProperty IsRowSelectionAllowedProperty =
            DependencyProperty.Register(
                "IsRowSelectionAllowed",
                typeof(bool),
                typeof(SampleRowSelector),
                new PropertyMetadata(true, OnIsRowSelectionAllowedChanged));

        /// <summary>
        /// Identifies the IsSetSizeMarkerPositionAllowed dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSetSizeMarkerPositionAllowedProperty =
            DependencyProperty.Register(
                "IsSetSizeMarkerPositionAllowed",
                typeof(bool),
                typeof(SampleRowSelector),
                new PropertyMetadata(true, OnIsSetSizeMarkerPositionAllowedChanged));

        /// <summary>
        /// Identifies the HasValidationError dependency property.
        /// </summary>
        public static readonly DependencyProperty HasValidationErrorProperty =
            DependencyProperty.Register(
                "HasValidationError",
                typeof(bool),
                typeof(SampleRowSelector),
                new PropertyMetadata(false));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRowSelector"/> class.
        /// </summary>
        public SampleRowSelector()
        {
            this.InitializeComponent();
            this.SelectionPlate = new SampleRowSelectorPlate();
            this.Loaded += new RoutedEventHandler(this.SampleRowSelector_Loaded);
        }

        #endregion

        #region Dependency Property Accessors

        /// <summary>
        /// Gets or sets the selection plate that is shown
        /// </summary>
        internal SampleRowSelectorPlate SelectionPlate
        {
            get { return (SampleRowSelectorPlate)this.GetValue(SampleRowSelector.SelectionPlateProperty); }
            set { this.SetValue(SampleRowSelector.SelectionPlateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selector mode.
        /// </summary>
        public SampleRowSelectorMode SelectorMode
        {
            get { return (SampleRowSelectorMode)this.GetValue(SampleRowSelector.SelectorModeProperty); }
            set { this.SetValue(SampleRowSelector.SelectorModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the the collection of the sample coordinates of a selection plate that should display a additional marker.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For performace reasons this is desirable in some cases.")]
        public WelreviaObservableList<SampleCoordinate> AdditionalMarkerSampleCoordinates
        {
            get { return (WelreviaObservableList<SampleCoordinate>)this.GetValue(SampleRowSelector.AdditionalMarkerSampleCoordinatesProperty); }
            set { this.SetValue(SampleRowSelector.AdditionalMarkerSampleCoordinatesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the the collection of the sample coordinates of a selection plate that should display a demanded marker.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For performace reasons this is desirable in some cases.")]
        public WelreviaObservableList<SampleCoordinate> DemandedMarkerSampleCoordinates
        {
            get { return (WelreviaObservableList<SampleCoordinate>)this.GetValue(SampleRowSelector.DemandedMarkerSampleCoordinatesProperty); }
            set { this.SetValue(SampleRowSelector.DemandedMarkerSampleCoordinatesProperty, value); }
        }

        /// <summary>
        /// Gets the sample after the right mouse button was released.
        /// </summary>
        public SampleRowSelectorSample LastRightClickedSample
        {
            get { return (SampleRowSelectorSample)this.GetValue(SampleRowSelector.LastRightClickedSampleProperty); }
            set { this.SetValue(SampleRowSelector.LastRightClickedSampleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the the collection of indexes of the rows that were selected.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For performace reasons this is desirable in some cases.")]
        public WelreviaObservableList<int> SelectedRowIndexes
        {
            get { return (WelreviaObservableList<int>)this.GetValue(SampleRowSelector.SelectedRowIndexesProperty); }
            set { this.SetValue(SampleRowSelector.SelectedRowIndexesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the the collection of indexes of the rows that can be selected.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "For performace reasons this is desirable in some cases.")]
        public WelreviaObservableList<int> SelectableRowIndexes
        {
            get { return (WelreviaObservableList<int>)this.GetValue(SampleRowSelector.SelectableRowIndexesProperty); }
            set { this.SetValue(SampleRowSelector.SelectableRowIndexesProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this rows can be toggeled (selected/unselected) or not.
        /// </summary>
        public bool IsRowSelectionAllowed
        {
            get { return (bool)this.GetValue(SampleRowSelector.IsRowSelectionAllowedProperty); }
            set { this.SetValue(SampleRowSelector.IsRowSelectionAllowedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the demanded marker position can be set by using the context menu.
        /// </summary>
        public bool IsSetSizeMarkerPositionAllowed
        {
            get { return (bool)this.GetValue(SampleRowSelector.IsSetSizeMarkerPositionAllowedProperty); }
            set { this.SetValue(SampleRowSelector.IsSetSizeMarkerPositionAllowedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the current plate definition has an validation error.
        /// </summary>
        public bool HasValidationError
        {
            get { return (bool)this.GetValue(SampleRowSelector.HasValidationErrorProperty); }
            set { this.SetValue(SampleRowSelector.HasValidationErrorProperty, value); }
        }

        #endregion

        #endregion

        #region Callbacks

        /// <summary>
        /// Callback by changed selection plates.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new selection plate.</param>
        private static void OnSelectionPlateChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                SampleRowSelectorPlate oldPlate = args.OldValue as SampleRowSelectorPlate;
                if (oldPlate != null)
                {
                    oldPlate.IsDemandedMarkerChanged -= new EventHandler(selectorCtrl.Plate_IsDemandedMarkerChanged);
                    oldPlate.IsAdditionalMarkerChanged -= new EventHandler(selectorCtrl.Plate_IsAdditionalMarkerChanged);
                    oldPlate.RowSelectionChanged -= new EventHandler(selectorCtrl.Plate_RowSelectionChanged);
                }

                SampleRowSelectorPlate newPlate = args.NewValue as SampleRowSelectorPlate;
                if (newPlate != null)
                {
                    newPlate.IsDemandedMarkerChanged += new EventHandler(selectorCtrl.Plate_IsDemandedMarkerChanged);
                    newPlate.IsAdditionalMarkerChanged += new EventHandler(selectorCtrl.Plate_IsAdditionalMarkerChanged);
                    newPlate.RowSelectionChanged += new EventHandler(selectorCtrl.Plate_RowSelectionChanged);
                }
            }
        }

        /// <summary>
        /// Callback by changing the selector mode
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new selector mode.</param>
        private static void OnSelectorModeChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                selectorCtrl.ResetSelectionState();
            }
        }

        /// <summary>
        /// Callback by changing the additional marker sample coordinates
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new list of additional marker sample coordinates.</param>
        private static void OnAdditionalMarkerSampleCoordinatesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                INotifyCollectionChanged oldCollection = args.OldValue as INotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(selectorCtrl.AdditionalMarkerSampleCoordinates_CollectionChanged);
                }

                INotifyCollectionChanged newCollection = args.NewValue as INotifyCollectionChanged;
                if (newCollection != null)
                {
                    newCollection.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(selectorCtrl.AdditionalMarkerSampleCoordinates_CollectionChanged);
                }

                // Also update the current selection plate
                selectorCtrl.UpdateIsAdditonalMarkersOnSelectionPlate();
            }
        }

        /// <summary>
        /// Callback by changing the collection of additional marker sample coordinates
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The new collection change arguments.</param>
        private void AdditionalMarkerSampleCoordinates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.UpdateIsAdditonalMarkersOnSelectionPlate();
        }

        /// <summary>
        /// Updates the additional markers on the selection plate.
        /// </summary>
        private void UpdateIsAdditonalMarkersOnSelectionPlate()
        {
            if ((this.SelectionPlate != null) && (this.LockUpdateIsAdditonalMarkersOnSelectionPlate))
            {
                this.LockUpdateIsAdditonalMarkersOnSelectionPlate = false;

                foreach (SampleRowSelectorSample sample in this.SelectionPlate)
                {
                    if ((this.AdditionalMarkerSampleCoordinates != null) &&
                        (this.AdditionalMarkerSampleCoordinates.Contains(sample.SampleCoordinate)))
                    {
                        sample.IsAdditionalMarker = true;
                    }
                    else
                    {
                        sample.IsAdditionalMarker = false;
                    }
                }

                this.LockUpdateIsAdditonalMarkersOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing the demanded marker sample coordinates
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new list of demanded marker sample coordinates.</param>
        private static void OnDemandedMarkerSampleCoordinatesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                INotifyCollectionChanged oldCollection = args.OldValue as INotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(selectorCtrl.DemandedMarkerSampleCoordinates_CollectionChanged);
                }

                INotifyCollectionChanged newCollection = args.NewValue as INotifyCollectionChanged;
                if (newCollection != null)
                {
                    newCollection.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(selectorCtrl.DemandedMarkerSampleCoordinates_CollectionChanged);
                }

                // Also update the current selection plate
                selectorCtrl.UpdateIsDemandedMarkersOnSelectionPlate();
            }
        }

        /// <summary>
        /// Callback by changing the collection of demanded marker sample coordinates
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The new collection change arguments.</param>
        private void DemandedMarkerSampleCoordinates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.UpdateIsDemandedMarkersOnSelectionPlate();
        }

        /// <summary>
        /// Updates the demanded markers on the selection plate.
        /// </summary>
        private void UpdateIsDemandedMarkersOnSelectionPlate()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            if ((this.SelectionPlate != null) && (this.LockUpdateIsDemandedMarkersOnSelectionPlate))
            {
                this.LockUpdateIsDemandedMarkersOnSelectionPlate = false;

                if (this.SelectorMode == SampleRowSelectorMode.PlateDefinition)
                {
                    bool markerFound = false;
                    foreach (SampleRowSelectorSample sample in this.SelectionPlate)
                    {
                        // Never show more than one marker
                        if ((this.DemandedMarkerSampleCoordinates != null) &&
                            (this.DemandedMarkerSampleCoordinates.Contains(sample.SampleCoordinate)) &&
                            (markerFound == false))
                        {
                            sample.IsDemandedMarker = true;
                            markerFound = true;
                        }
                        else
                        {
                            sample.IsDemandedMarker = false;
                        }
                    }
                }
                else
                {
                    foreach (SampleRowSelectorSample sample in this.SelectionPlate)
                    {
                        if ((this.DemandedMarkerSampleCoordinates != null) &&
                            (this.DemandedMarkerSampleCoordinates.Contains(sample.SampleCoordinate)))
                        {
                            sample.IsDemandedMarker = true;
                        }
                        else
                        {
                            sample.IsDemandedMarker = false;
                        }
                    }
                }

                this.LockUpdateIsDemandedMarkersOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing the last right clicked sample
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new last right clicked sample.</param>
        private static void OnLastRightClickedSampleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
        }

        /// <summary>
        /// Callback by changing the selected row index collection
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new list of indexes of the selected rows.</param>
        private static void OnSelectedRowIndexesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                IWelreviaNotifyCollectionChanged oldCollection = args.OldValue as IWelreviaNotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.TransactionCompletedNotification -= new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(selectorCtrl.SelectedRowIndexes_TransactionCompletedNotification);
                }

                IWelreviaNotifyCollectionChanged newCollection = args.NewValue as IWelreviaNotifyCollectionChanged;
                if (newCollection != null)
                {
                    newCollection.TransactionCompletedNotification += new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(selectorCtrl.SelectedRowIndexes_TransactionCompletedNotification);
                }

                // Also update the current selection plate
                selectorCtrl.UpdateSelectedRowsOnSelectionPlate();
            }
        }

        /// <summary>
        /// Callback by completing a transaction on the collection of selected row indexes
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The new collection complte notification.</param>
        private void SelectedRowIndexes_TransactionCompletedNotification(object sender, WelreviaObservableCollectionTransactionCompletedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.SelectedRowIndexes.TransactionCompletedNotification -= new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(this.SelectedRowIndexes_TransactionCompletedNotification);

                if (this.SelectedRowIndexes != null)
                {
                    for (int i = this.SelectedRowIndexes.Count - 1; i >= 0; i--)
                    {
                        int rowId = this.SelectedRowIndexes[i];

                        // Never allow selection of non-existing rows
                        if ((rowId < 0) || (rowId >= SampleRowSelectorPlate.NRROWS))
                        {
                            this.SelectedRowIndexes.RemoveAt(i);
                            continue;
                        }

                        // In case SelectableRowIndexes are defined and this element is not inside remove it
                        if ((this.SelectableRowIndexes != null) && (!this.SelectableRowIndexes.Contains(rowId)))
                        {
                            this.SelectedRowIndexes.RemoveAt(i);
                            continue;
                        }
                    }

                    // Also update the current selection plate
                    this.UpdateSelectedRowsOnSelectionPlate();
                }

                this.SelectedRowIndexes.TransactionCompletedNotification += new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(this.SelectedRowIndexes_TransactionCompletedNotification);
            }
        }

        /// <summary>
        /// Updates the rows that are selected on the selection plate.
        /// </summary>
        private void UpdateSelectedRowsOnSelectionPlate()
        {
            if ((this.SelectionPlate != null) && (this.LockUpdateRowsOnSelectionPlate))
            {
                this.LockUpdateRowsOnSelectionPlate = false;

                foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                {
                    if ((this.SelectedRowIndexes != null) && (this.SelectedRowIndexes.Contains(row.RowId)))
                    {
                        row.IsRowSelected = true;
                    }
                    else
                    {
                        row.IsRowSelected = false;
                    }
                }

                this.LockUpdateRowsOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing the selectable row index collection
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new list of indexes of the selectable rows.</param>
        private static void OnSelectableRowIndexesChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
            if (selectorCtrl != null)
            {
                IWelreviaNotifyCollectionChanged oldCollection = args.OldValue as IWelreviaNotifyCollectionChanged;
                if (oldCollection != null)
                {
                    oldCollection.TransactionCompletedNotification -= new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(selectorCtrl.SelectableRowIndexes_TransactionCompletedNotification);
                }

                IWelreviaNotifyCollectionChanged newCollection = args.NewValue as IWelreviaNotifyCollectionChanged;
                if (newCollection != null)
                {
                    newCollection.TransactionCompletedNotification += new EventHandler<WelreviaObservableCollectionTransactionCompletedEventArgs>(selectorCtrl.SelectableRowIndexes_TransactionCompletedNotification);
                }

                // Also update the current selection plate
                selectorCtrl.UpdateSelectableRowsOnSelectionPlate();
            }
        }

        /// <summary>
        /// Callback by completing a transaction on the collection of selectable row indexes
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The new collection complte notification.</param>
        private void SelectableRowIndexes_TransactionCompletedNotification(object sender, WelreviaObservableCollectionTransactionCompletedEventArgs e)
        {
            this.UpdateSelectableRowsOnSelectionPlate();
        }

        /// <summary>
        /// Updates the rows of the selection plate if they are selectable.
        /// </summary>
        private void UpdateSelectableRowsOnSelectionPlate()
        {
            if ((this.SelectionPlate != null) && (this.LockUpdateRowsOnSelectionPlate))
            {
                this.LockUpdateRowsOnSelectionPlate = false;

                foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                {
                    if ((this.SelectableRowIndexes != null) && (this.SelectableRowIndexes.Contains(row.RowId)))
                    {
                        row.IsRowSelectable = true;
                    }
                    else
                    {
                        row.IsRowSelectable = false;
                        row.IsRowSelected = false;
                    }
                }

                this.LockUpdateRowsOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing allowance of selecting rows by clicking.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new setting.</param>
        private static void OnIsRowSelectionAllowedChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// Callback by changing allowance of using the context menu to set the marker size position.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="args">The new setting.</param>
        private static void OnIsSetSizeMarkerPositionAllowedChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            SampleRowSelector selectorCtrl = sender as SampleRowSelector;
        }

        #endregion

        #region Member Methods 
        
        #region Callbacks

        /// <summary>
        /// Callback by Loaded event 
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void SampleRowSelector_Loaded(object sender, RoutedEventArgs e)
        {
            // After loading push the changes to the selection plate
            this.UpdateIsDemandedMarkersOnSelectionPlate();
            this.UpdateIsAdditonalMarkersOnSelectionPlate();
        }

        /// <summary>
        /// Callback by changing the demanded marker on the selection plate cells.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void Plate_IsDemandedMarkerChanged(object sender, EventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            SampleRowSelectorSample sample = sender as SampleRowSelectorSample;
            if ((this.LockUpdateIsDemandedMarkersOnSelectionPlate) && (sample != null))
            {
                this.LockUpdateIsDemandedMarkersOnSelectionPlate = false;

                // Never set more than one
                if ((sample.IsDemandedMarker == true) && (this.SelectorMode == SampleRowSelectorMode.PlateDefinition))
                {
                    this.SelectionPlate.IsDemandedMarkerChanged -= new EventHandler(this.Plate_IsDemandedMarkerChanged);

                    foreach (SampleRowSelectorSample plateSample in this.SelectionPlate)
                    {
                        if (sample != plateSample)
                        {
                            plateSample.IsDemandedMarker = false;
                        }
                    }

                    this.SelectionPlate.IsDemandedMarkerChanged += new EventHandler(this.Plate_IsDemandedMarkerChanged);
                }

                if (this.DemandedMarkerSampleCoordinates == null)
                {
                    this.DemandedMarkerSampleCoordinates = new WelreviaObservableList<SampleCoordinate>(new List<SampleCoordinate>());
                }

                this.DemandedMarkerSampleCoordinates.Clear();

                foreach (SampleRowSelectorSample plateSample in this.SelectionPlate)
                {
                    if (plateSample.IsDemandedMarker)
                    {
                        this.DemandedMarkerSampleCoordinates.Add(plateSample.SampleCoordinate);
                    }
                }

                this.LockUpdateIsDemandedMarkersOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing the additional marker on the selection plate cells.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void Plate_IsAdditionalMarkerChanged(object sender, EventArgs e)
        {
            SampleRowSelectorSample sample = sender as SampleRowSelectorSample;
            if ((this.LockUpdateIsAdditonalMarkersOnSelectionPlate) && (sample != null))
            {
                this.LockUpdateIsAdditonalMarkersOnSelectionPlate = false;

                if (this.AdditionalMarkerSampleCoordinates == null)
                {
                    this.AdditionalMarkerSampleCoordinates = new WelreviaObservableList<SampleCoordinate>(new List<SampleCoordinate>());
                }

                this.AdditionalMarkerSampleCoordinates.Clear();

                foreach (SampleRowSelectorSample plateSample in this.SelectionPlate)
                {
                    if (plateSample.IsAdditionalMarker)
                    {
                        this.AdditionalMarkerSampleCoordinates.Add(plateSample.SampleCoordinate);
                    }
                }

                this.LockUpdateIsAdditonalMarkersOnSelectionPlate = true;
            }
        }

        /// <summary>
        /// Callback by changing the IsRowSelected of one of the selected rows of a selection plate.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void Plate_RowSelectionChanged(object sender, EventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                SampleRowSelectorRow row = sender as SampleRowSelectorRow;
                if ((this.LockUpdateRowsOnSelectionPlate) && (row != null))
                {
                    this.LockUpdateRowsOnSelectionPlate = false;
                    if (this.SelectedRowIndexes == null)
                    {
                        this.SelectedRowIndexes = new WelreviaObservableList<int>(new List<int>());
                    }

                    WelreviaObservableList<int> tempSelectedRowIndexes = new WelreviaObservableList<int>(new List<int>());

                    foreach (SampleRowSelectorRow plateRow in this.SelectionPlate.Rows)
                    {
                        // Skip rows that are not contained in the SelectableRowIndexes
                        if ((this.SelectableRowIndexes == null) || (!this.SelectableRowIndexes.Contains(plateRow.RowId)))
                        {
                            continue;
                        }

                        if (plateRow.IsRowSelected)
                        {
                            tempSelectedRowIndexes.Add(plateRow.RowId);
                        }
                    }

                    this.SelectedRowIndexes.Clear();
                    this.SelectedRowIndexes.AddRange(tempSelectedRowIndexes);

                    this.LockUpdateRowsOnSelectionPlate = true;
                }
            }
        }

        /// <summary>
        /// Callback by releasing the left mouse button on a row of the selection plate.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void SampleRowSelectorRow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // If we are in the dragselction do not allow any selections
            if (this.IsInDragSelectionMode)
            {
                return;
            }

            SampleRowSelectorRow row = null;
            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                row = element.DataContext as SampleRowSelectorRow;
                // Only allow selection if rows can be changed at all, the given row is also selectable and we aren't clicked a marker
                if ((this.IsRowSelectionAllowed == true) && (row.IsRowSelectable == true) && (!row.ContainsMarkerSample()))
                {
                    row.IsRowSelected = !row.IsRowSelected;
                }
            }
        }

        /// <summary>
        /// Callback by changing the size marker position by using the context menu item.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void Sample_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.LastRightClickedSample = null;

            if (this.IsSetSizeMarkerPositionAllowed == true)
            {
                SampleRowSelectorSample sample = null;
                FrameworkElement element = sender as FrameworkElement;
                if (element != null)
                {
                    sample = element.DataContext as SampleRowSelectorSample;

                    // Automatically enable the row as well
                    SampleRowSelectorRow row = this.SelectionPlate.GetRow(sample.SampleCoordinate);
                    if ((row != null) && (row.IsRowSelectable == true))
                    {
                        row.IsRowSelected = true;
                        this.LastRightClickedSample = sample;
                    }
                }
            }
        }

        /// <summary>
        /// Callback by pressing the mouse button on the ItemsControl.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void ItemsControl_MouseButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if ((e.LeftButton == MouseButtonState.Pressed) && (this.IsRowSelectionAllowed == true))
            {
                this.CheckForDrag = true;
                this.DragSelectStartPosition = e.GetPosition(this.lstSampleRowSelector);
            }
        }

        /// <summary>
        /// Callback by moving the mouse on the ItemsControl.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void ItemsControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Check if we should enable the dragselection mode
                Point p = e.GetPosition(this.lstSampleRowSelector);
                if ((this.CheckForDrag) && (Math.Abs(p.Y - this.DragSelectStartPosition.Y) > SampleRowSelectorRubberBandAdorner.MinDrag))
                {
                    this.CheckForDrag = false;
                    this.IsInDragSelectionMode = true;

                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.lstSampleRowSelector);
                    WelreviaAssertion.Assert(!(adornerLayer == null), Welrevia.Controls.Resources.Assertions.GelImage_NoAdornerLayerFound);

                    SolidColorBrush transparentBrush = new SolidColorBrush(Colors.Transparent);
                    SolidColorBrush blackBrush = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));

                    this.DragSelectRubberBandAdorner = new SampleRowSelectorRubberBandAdorner(this.lstSampleRowSelector, adornerLayer, transparentBrush, blackBrush, this.DragSelectStartPosition);

                    e.MouseDevice.Capture(this.lstSampleRowSelector);
                    e.Handled = true;
                }

                // If we are really in this mode update the selection
                if (this.IsInDragSelectionMode)
                {
                    foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                    {
                        FrameworkElement rowCtrl = this.lstSampleRowSelector.ItemContainerGenerator.ContainerFromItem(row) as FrameworkElement;
                        
                        // Check and update the dragselection if the control is valid
                        if (rowCtrl != null)
                        {
                            Point startPoint = rowCtrl.TranslatePoint(new Point(0, 0), this.lstSampleRowSelector);
                            Point endPoint = rowCtrl.TranslatePoint(new Point(rowCtrl.ActualWidth, rowCtrl.ActualHeight), this.lstSampleRowSelector);

                            Rect rowRect = new Rect(startPoint, endPoint);
                            Rect dragSelectRect = new Rect(this.DragSelectStartPosition, p);

                            if ((rowRect.IntersectsWith(dragSelectRect)) && (row.IsRowSelectable == true))
                            {
                                row.IsRowDragSelected = true;
                            }
                            else
                            {
                                row.IsRowDragSelected = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback by releasing the mouse button on the ItemsControl.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void ItemsControl_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // If we where checking for drag but didn't recieve a mouse move event before bail out
            this.CheckForDrag = false;

            // If we are in drag selection mode release the capture, detach the adorner and apply the changes
            if (this.IsInDragSelectionMode)
            {
                this.IsInDragSelectionMode = false;
                
                // Accept row selection
                foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                {
                    if (row.IsRowDragSelected)
                    {
                        if (row.IsRowSelectable == true)
                        {
                            row.IsRowSelected = true;
                        }
                        row.IsRowDragSelected = false;
                    }
                }
                
                // Detach adorner
                this.DragSelectRubberBandAdorner.Detach();
                this.DragSelectRubberBandAdorner = null;

                e.MouseDevice.Capture(null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Callback by selecting the ItemsControl.
        /// </summary>
        /// <param name="sender">The sampler row selector this callback came from.</param>
        /// <param name="e">The data.</param>
        private void ItemsControl_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ItemsControl rowSelectorControl = sender as ItemsControl;

            // Never allow selection in case we don't allow any interaction anyway.
            if ((rowSelectorControl != null) && (this.IsSetSizeMarkerPositionAllowed == false) && (this.IsRowSelectionAllowed == false))
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Resets the selection state.
        /// </summary>
        private void ResetSelectionState()
        {
            this.LastRightClickedSample = null;

            if (this.AdditionalMarkerSampleCoordinates != null) 
            { 
                this.AdditionalMarkerSampleCoordinates.Clear();
            }
            if (this.DemandedMarkerSampleCoordinates != null)
            {
                this.DemandedMarkerSampleCoordinates.Clear(); 
            }
            if (this.SelectedRowIndexes != null)
            {
                this.SelectedRowIndexes.Clear(); 
            }
        }

        /// <summary>
        /// Removes the selection state of all rows
        /// </summary>
        public void UnselectAllRows()
        {
            if ((this.SelectionPlate != null) && (this.SelectionPlate.Rows != null))
            {
                foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                {
                    row.IsRowSelected = false;
                }
            }
        }

        /// <summary>
        /// Selects all selectable rows.
        /// </summary>
        public void SelectAllSelectableRows()
        {
            if ((this.SelectionPlate != null) && (this.SelectionPlate.Rows != null))
            {
                foreach (SampleRowSelectorRow row in this.SelectionPlate.Rows)
                {
                    row.IsRowSelected = row.IsRowSelectable;
                }
            }
        }

        #endregion
    }
}
