/*
 * Holds the bindable state of the sample row selector: the edit context, the row list binder, the
 * fixed row choices, the demanded marker coordinates, the last right-clicked sample, the
 * permission and visibility flags, and an error tooltip. Each setter raises a change notification
 * only when the new value differs from the stored one. Replacing DemandedMarkerSampleCoordinates
 * moves the collection-changed subscription to the new list, so later edits to that list are
 * converted back into the run profile entry's sample position. Setting LastRightClickedSample
 * toggles the marker coordinates, and HasError makes the tooltip look up the selected-rows
 * validation message.
 */
using System;
using System.Windows.Input;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Unity;
using Welrevia.Controls;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel;
using Welrevia.ObjectModel.Models;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;

namespace Welrevia.ProcessUI.PlateDefinition
{
    public partial class SampleRowSelectorViewModel
    {
        #region Public member objects & properties.

        public WelreviaContext<ProfileEntryDataItem> DetailEditContext
        {
            get { return _detailEditContext; }
            set
            {
                // Setting the same context again raises no notification.
                if (_detailEditContext != value)
                {
                    _detailEditContext = value;
                    OnPropertyChanged("DetailEditContext");
                }
            }
        }

        public ConvertingListBinder<RowId, int> SelectedRowListBinder
        {
            get
            {
                // The binder is created on first access and then reused. Initialize gives it its
                // int list (ListB), and the initialized event gives it the entry's selected rows
                // (ListA).
                if (_selectedRowListBinder == null)
                {
                    _selectedRowListBinder = new ConvertingListBinder<RowId, int>(Welrevia.Utility.Internationalization.StringFormatter.WelreviaCultureInfo);
                    // RowIdToIntConverter lets the binder pair RowId items in ListA with int items
                    // in ListB.
                    _selectedRowListBinder.Converter = new RowIdToIntConverter();
                }
                return _selectedRowListBinder;
            }
        }

        public WelreviaObservableList<int> SelectableRowIndexes
        {
            get
            {
                // The list is built once, on first access, and afterwards the same instance is
                // returned.
                if (_selectableRowIndexes == null)
                {
                    _selectableRowIndexes = new WelreviaObservableList<int>(new System.Collections.Generic.List<int>());
                    // Fills the list with the eight indexes 0 through 7.
                    for (int i = 0; i < 8; i++)
                    {
                        _selectableRowIndexes.Add(i);
                    }
                }

                return _selectableRowIndexes;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RD: It is the intended design to set the lists from outside.")]
        public WelreviaObservableList<SampleCoordinate> DemandedMarkerSampleCoordinates
        {
            get
            {
                return _demandedMarkerSampleCoordinates;
            }
            set
            {
                if (_demandedMarkerSampleCoordinates != value)
                {
                    // The old list is detached first, so changes made to it after it is replaced
                    // no longer overwrite the entry's sample position.
                    if (_demandedMarkerSampleCoordinates != null)
                        _demandedMarkerSampleCoordinates.CollectionChanged -= OnDemandedMarkerSampleCoordinates_CollectionChanged;
                    _demandedMarkerSampleCoordinates = value;
                    // A null value is stored without a subscription, so no write-back happens
                    // until a list is set again.
                    if (_demandedMarkerSampleCoordinates != null)
                        _demandedMarkerSampleCoordinates.CollectionChanged += OnDemandedMarkerSampleCoordinates_CollectionChanged;
                    OnPropertyChanged("DemandedMarkerSampleCoordinates");
                }
            }
        }

        public SampleRowSelectorSample LastRightClickedSample
        {
            get
            {
                return _lastRightClickedSample;
            }

            set
            {
                if (_lastRightClickedSample != value)
                {
                    // The field is assigned before the change handler runs because that handler
                    // reads LastRightClickedSample. With a non-null sample, clicking a coordinate
                    // that is already demanded clears the list, and any other coordinate replaces
                    // it.
                    _lastRightClickedSample = value;
                    //following must also be called when the value is null
                    OnLastRightClickedSampleChanged();

                    OnPropertyChanged("LastRightClickedSample");
                }
            }
        }

        #region Property Permissions

        /// <summary>
        /// The enabled and visible flags start as true in the constructor. The detail edit events
        /// later change them.
        /// </summary>
        private bool _isSampleRowSelectorViewEnabled;
        private bool _isSampleRowSelectorViewVisible;
        /// <summary>
        /// HasError becomes true when the selected-row int list is empty and false otherwise. It is
        /// updated on every change to that list.
        /// </summary>
        private bool _hasError;
        /// <summary>
        /// The two permission flags are refreshed from the session controller in Initialize, when a
        /// session starts and on logover.
        /// </summary>
        private bool _isRowSelectionAllowed;
        private bool _isSetSizeMarkerPositionAllowed;
        public bool IsSampleRowSelectorViewEnabled
        {
            get
            {
                return _isSampleRowSelectorViewEnabled;
            }

            set
            {
                if (_isSampleRowSelectorViewEnabled != value)
                {
                    _isSampleRowSelectorViewEnabled = value;
                    OnPropertyChanged("IsSampleRowSelectorViewEnabled");
                }
            }
        }

        public bool IsSampleRowSelectorViewVisible
        {
            get
            {
                return _isSampleRowSelectorViewVisible;
            }

            set
            {
                if (_isSampleRowSelectorViewVisible != value)
                {
                    _isSampleRowSelectorViewVisible = value;
                    OnPropertyChanged("IsSampleRowSelectorViewVisible");
                }
            }
        }

        public bool HasError
        {
            get
            {
                return _hasError;
            }

            set
            {
                if (_hasError != value)
                {
                    _hasError = value;
                    OnPropertyChanged("HasError");
                    // ToolTip is computed from HasError, so bound views are told to read it again.
                    OnPropertyChanged("ToolTip");

                }
            }
        }

        public bool IsRowSelectionAllowed
        {
            get
            {
                return _isRowSelectionAllowed;
            }

            set
            {
                if (_isRowSelectionAllowed != value)
                {
                    _isRowSelectionAllowed = value;
                    OnPropertyChanged("IsRowSelectionAllowed");
                }
            }
        }

        public bool IsSetSizeMarkerPositionAllowed
        {
            get
            {
                return _isSetSizeMarkerPositionAllowed;
            }

            set
            {
                if (_isSetSizeMarkerPositionAllowed != value)
                {
                    _isSetSizeMarkerPositionAllowed = value;
                    OnPropertyChanged("IsSetSizeMarkerPositionAllowed");
                }
            }
        }

        #endregion
        #region Extended tool tip property

        public string ToolTip
        {
            get
            {
                // When there is no error, no validation runs and the tooltip is null.
                if (HasError)
                {
                    var validationResults = new ValidationResults();

                    // Without an entry there is nothing to validate, so the getter falls through
                    // and returns null.
                    if (DetailEditContext != null &&
                        DetailEditContext.Data != null &&
                        DetailEditContext.Data.RunProfileEntry != null)
                    {
                        // check using the Program API
                        DetailEditContext.Data.RunProfileEntry.CheckIfListOfRowsContainsDuplicates(validationResults);
                        // Returns the first message that belongs to the selected-rows member.
                        // Results for other members are ignored, and if none match, the tooltip is
                        // null even though HasError is set.
                        foreach (var validationResult in validationResults)
                        {
                            if (validationResult.Key.Equals(RunProfileEntry.RUN_PROFILE_ENTRY_MEMBER_NAME_SELECTED_ROWS))
                            {
                                return validationResult.Message;
                            }
                        }
                    }
                }
                return null;
            }
        }


        #endregion

        #endregion
    }
}
