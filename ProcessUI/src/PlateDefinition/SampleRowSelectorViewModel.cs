using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Unity;
using Microsoft.Practices.Composite.Events;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;

namespace Welrevia.ProcessUI.PlateDefinition
{
    
    /// <summary>
    /// View model for selecting the sample rows and the size marker position of a run profile entry.
    /// It keeps the selected rows and the demanded marker position in sync with its DetailEditContext
    /// and follows the PlateDefinitionDetailEdit events.
    /// </summary>
    public partial class SampleRowSelectorViewModel : ViewModelBase, ISampleRowSelectorViewModel
    {
        #region Private member variables

        private IEventAggregator _eventAggregator;

        private WelreviaContext<ProfileEntryDataItem> _detailEditContext;

        ConvertingListBinder<RowId, int> _selectedRowListBinder;

        WelreviaObservableList<int> _selectableRowIndexes;

        WelreviaObservableList<SampleCoordinate> _demandedMarkerSampleCoordinates;

        SampleRowSelectorSample _lastRightClickedSample;

        private PlateDefinitionDetailEditKind _currentPlateDefinitionDetailEditKind;

        private SampleCoordinateCollectionToSampleCoordinatesOnPlateConverter _valueConverter;

        #endregion

        #region .Ctor, Initialize and View Type

        public SampleRowSelectorViewModel(IUnityContainer container)
            : base(container)
        {
            _isSampleRowSelectorViewEnabled = true;
            _isSampleRowSelectorViewVisible = true;

            CreateLocalCommands();
        }

        public void Initialize(WelreviaContext<ProfileEntryDataItem> theDetailEditContext)
        {
            //Check that all passed arguments are valid.
            WelreviaAssertion.Assert(theDetailEditContext != null, "theDetailEditContext can not be null.");

            //Save constructor arguments.
            this.DetailEditContext = theDetailEditContext;

            //Resolve needed services etc.
            ResolveDependencies();

            //Update permissions locally.
            this.UpdatePermissionsFromSessionController();

            //Get EventAggregator object for subscribing to global events.
            _eventAggregator = ResolveEventAggregator();

            //Adding initializing state events subscriptions.
            _eventAggregator.GetEvent<PlateDefinitionDetailEditInitializedEvent>()
                        .Subscribe(OnDetailEditInitializedEvent);

            //Adding enabling state events subscriptions.
            _eventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>()
                        .Subscribe(OnDetailEditStartedEvent);
            _eventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>()
                        .Subscribe(OnDetailEditFinishedEvent);

            //Initialize selected index
            this.SelectedRowListBinder.ListB = new WelreviaObservableList<int>(new List<int>());
            (this.SelectedRowListBinder.ListB as WelreviaObservableList<int>).CollectionChanged += 
                new NotifyCollectionChangedEventHandler(SampleRowSelectorViewModel_CollectionChanged);

            //must be before we set DemandedMarkerSampleCoordinates
            this._valueConverter = new SampleCoordinateCollectionToSampleCoordinatesOnPlateConverter();

            if (_detailEditContext != null
                && _detailEditContext.Data != null
                && _detailEditContext.Data.RunProfileEntry != null)
            {

                this.DemandedMarkerSampleCoordinates = _valueConverter.Convert(_detailEditContext.Data.RunProfileEntry.SamplePosition, null, null, null) as WelreviaObservableList<SampleCoordinate>;
            }
        }

        void SampleRowSelectorViewModel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.HasError = this.SelectedRowListBinder.ListB.Count == 0;
        }

        protected override Type GetViewType()
        {
            return typeof(ISampleRowSelectorView);
        }

        #endregion

        #region Dispose method overrides

        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();

            //Remove the EventAggregator event subscription.
            _eventAggregator.GetEvent<PlateDefinitionDetailEditInitializedEvent>()
                        .Unsubscribe(OnDetailEditInitializedEvent);
            _eventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>()
                        .Unsubscribe(OnDetailEditStartedEvent);
            _eventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>()
                        .Unsubscribe(OnDetailEditFinishedEvent);
        }

        #endregion

        #region Methods & functions

        private void CreateLocalCommands()
        {
        }

        private void ResolveDependencies()
        {
        }

        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();

            //Update permissions locally.
            UpdatePermissionsFromSessionController();
        }

        protected override void OnLogover()
        {
            base.OnLogover();

            //Update permissions locally.
            UpdatePermissionsFromSessionController();
        }

        private void UpdatePermissionsFromSessionController()
        {
            //Update the permission events.
            ISessionController sessionController = ResolveService<ISessionController>();
            IsRowSelectionAllowed = sessionController.HasBinaryPermission(PermissionObject.InstrumentActionsSelectSampleRows);
            IsSetSizeMarkerPositionAllowed = sessionController.HasBinaryPermission(PermissionObject.InstrumentActionsSetSizeMarkerPosition);
        }

        #endregion

        #region Event handlers

        private void OnDemandedMarkerSampleCoordinates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_detailEditContext != null
                && _detailEditContext.Data != null
                && _detailEditContext.Data.RunProfileEntry != null)
            {
                _detailEditContext.Data.RunProfileEntry.SamplePosition = _valueConverter.ConvertBack(this.DemandedMarkerSampleCoordinates, null, null, null) as SampleCoordinatesOnPlate;
            }
        }

        /// <summary>
        /// This event handler is triggered when the view model shall be initialized by using a suitable run profile entry.
        /// </summary>
        private void OnDetailEditInitializedEvent(EmptyEventArgument args)
        {
            //Ensure that the initialized state can only be reached after the Uninitialized state.
            WelreviaAssertion.Assert(_currentPlateDefinitionDetailEditKind == PlateDefinitionDetailEditKind.Initialized ||
                                    _currentPlateDefinitionDetailEditKind == PlateDefinitionDetailEditKind.Unknown,
                                    "The detail edit can only be initialized from an unknown or initialized state.");

            if (_detailEditContext == null ||
                     _detailEditContext.Data == null ||
                     _detailEditContext.Data.RunProfileEntry == null)
            {
                _currentPlateDefinitionDetailEditKind = PlateDefinitionDetailEditKind.Unknown;

                this.IsSampleRowSelectorViewEnabled = false;
                this.IsSampleRowSelectorViewVisible = false;
                if (this.SelectedRowListBinder.ListA != null)
                {
                    this.SelectedRowListBinder.ListA.Clear();
                }

                if (DemandedMarkerSampleCoordinates != null)
                {
                    DemandedMarkerSampleCoordinates.Clear();
                }

                return;
            }

            //Update the state and enable the view.
            _currentPlateDefinitionDetailEditKind = PlateDefinitionDetailEditKind.Initialized;
            this.IsSampleRowSelectorViewEnabled = true;
            this.IsSampleRowSelectorViewVisible = true;
            this.SelectedRowListBinder.ListA = _detailEditContext.Data.RunProfileEntry.SelectedRows;
            this.DemandedMarkerSampleCoordinates = _valueConverter.Convert(_detailEditContext.Data.RunProfileEntry.SamplePosition, null, null, null) as WelreviaObservableList<SampleCoordinate>;
        }

        /// <summary>
        /// This event handler is triggered when the detail edit of the run profile entry has started.
        /// </summary>
        private void OnDetailEditStartedEvent(PlateDefinitionDetailEditStartedEventArgument args)
        {
            //Ensure that a start state can only be applied to an initialized view.
            WelreviaAssertion.Assert(_currentPlateDefinitionDetailEditKind == PlateDefinitionDetailEditKind.Initialized,
                                    "The detail edit can only be started on an initialized view.");

            //Update the state.
            this.IsSampleRowSelectorViewEnabled = true;
            this.IsSampleRowSelectorViewVisible = true;


            //Remember last state.
            _currentPlateDefinitionDetailEditKind = args.DetailEditKind;
        }

        /// <summary>
        /// This event handler is triggered when the detail edit of the run profile entry has finished.
        /// </summary>
        private void OnDetailEditFinishedEvent(PlateDefinitionDetailEditFinishedEventArgument args)
        {
            this.IsSampleRowSelectorViewEnabled = false;
            this.IsSampleRowSelectorViewVisible = true;
            _currentPlateDefinitionDetailEditKind = PlateDefinitionDetailEditKind.Unknown;
        }

        public void OnLastRightClickedSampleChanged()
        {
            //check for possible null
            if (this.LastRightClickedSample != null)
            {
                if (this.DemandedMarkerSampleCoordinates.Contains(this.LastRightClickedSample.SampleCoordinate))
                {
                    this.DemandedMarkerSampleCoordinates.Clear();
                }
                else
                {
                    this.DemandedMarkerSampleCoordinates.Clear();
                    this.DemandedMarkerSampleCoordinates.Add(this.LastRightClickedSample.SampleCoordinate);
                }
            }
        }

        #endregion
    }
}
