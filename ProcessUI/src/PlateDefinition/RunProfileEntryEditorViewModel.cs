/*
 * Edits one run profile entry of a plate definition. It mirrors the entry's method, selected rows
 * and sample injection time into bindable properties, tracks whether edits were made and whether
 * they validate, and enables the apply and discard commands to match. Initialize must run first:
 * it stores the contexts, reads permissions from the session controller and subscribes to the
 * initialized, started and finished detail-edit events, which drive the edit kind from Unknown to
 * Initialized, then to Add, Edit or Insert, and back to Unknown. Two flags break feedback loops:
 * one keeps a recalculated injection time from being written back into the entry, and the other
 * keeps the method setter from reloading the method while the view model fills it in itself.
 */
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Interfaces.Profile;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Helpers;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// RunProfileEntryEditorViewModel
    /// </summary>
    [HasSelfValidation]
    public class RunProfileEntryEditorViewModel : ViewModelBase, IRunProfileEntryEditorViewModel
    {   
        #region fields

        #region master state

        /// <summary>
        /// Container passed to the constructor; UpdateAllMethodsProfileLoadInformationContext
        /// resolves the method service from it directly.
        /// </summary>
        IUnityContainer _Container;
        /// <summary>
        /// Set in Initialize, not in the constructor, so the commands, the change observer handler
        /// and disposal all need Initialize to have run first.
        /// </summary>
        IEventAggregator _EventAggregator;


        /// <summary>
        /// Enabled only when HasChanges is true and HasErrors is false; executing it publishes a
        /// finished event with Success.
        /// </summary>
        WelreviaCommand _ApplyChangesCommand;
        /// <summary>
        /// Enabled only while the edit kind is Add, Edit or Insert; executing it publishes a
        /// finished event with Cancel.
        /// </summary>
        WelreviaCommand _DiscardChangesCommand;

        #endregion

        #region defines and controls the view

        /// <summary>
        /// Holds the item under edit; its Data.RunProfileEntry supplies the Method, SelectedRows
        /// and OverwrittenSampleInjectionTime that this view model reads and writes, and any of
        /// Data or RunProfileEntry may be null.
        /// </summary>
        WelreviaContext<ProfileEntryDataItem> _DetailEditContext;

        /// <summary>
        /// Supplied by Initialize; its Data is passed to the method list loading on every reload.
        /// </summary>
        WelreviaContext<RunProfile> _SelectedRunProfileContext;
        /// <summary>
        /// Supplied by Initialize; its Data filters the method list and becomes the required
        /// cartridge type of any method created or substituted here.
        /// </summary>
        WelreviaContext<CartridgeType> _SelectedCartridgeTypeContext;
        /// <summary>
        /// Created once in Initialize; later reloads clear and refill the same list instead of
        /// replacing the context.
        /// </summary>
        WelreviaContext<WelreviaObservableList<ProfileLoadInformation>> _AllMethodsContext;
        /// <summary>
        /// Receives the profile the method service reports as selected after a reload, or null; the
        /// initialized handler copies it into SelectedMethod.
        /// </summary>
        WelreviaContext<ProfileLoadInformation> _SelectedMethodProfileLoadInformationContext;
        ProfileLoadInformation _SelectedMethod;
        /// <summary>
        /// Holds -1 when there is no entry or no method to take a time from.
        /// </summary>
        int _ResultingSampleInjectionTime;
        /// <summary>
        /// True only inside CalculateAndSetResultingSampleInjectionTime, so copying the entry's
        /// stored override into the property does not write the same value back into the entry.
        /// </summary>
        bool _IsUpdatingResultingSampleInjectionTimeFromWithin;
        /// <summary>
        /// True only inside the initialized handler, so assigning SelectedMethod from the reloaded
        /// list does not load the method again and replace the entry's method.
        /// </summary>
        bool _IsChangingSelectedMethodFromWithin;

        bool _IsRunProfileEntryEditorViewEnabled;
        bool _IsRunProfileEntryEditorViewVisible;

        /// <summary>
        /// Set by the change observer and cleared by each initialized event; the apply command
        /// reads it.
        /// </summary>
        bool _HasChanges;
        /// <summary>
        /// Combines the entry's own validity with validation errors reported by the view.
        /// </summary>
        bool _HasErrors;
        
        /// <summary>
        /// Permission flags, refreshed in Initialize, on session start and on logover.
        /// </summary>
        bool _IsChangeNRRepeatsAllowed;
        bool _IsChangeMethodAllowed;
        bool _IsChangeOverwrittenSampleInjectionTimeAllowed;

        /// <summary>
        /// The current entry's SelectedRows list; this view model listens to its CollectionChanged
        /// event while it is assigned.
        /// </summary>
        WelreviaObservableList<RowId> _SelectedRowIndexesModel;
        /// <summary>
        /// Watches the item under edit; it is replaced on each initialized event and detached
        /// before replacement.
        /// </summary>
        ChangeObserver _DetailEditChangeObserver;
        /// <summary>
        /// Unknown until an initialized event with an entry sets Initialized; a started event sets
        /// the kind it carries, and a finished event sets Unknown again.
        /// </summary>
        PlateDefinitionDetailEditKind _DetailEditKind;

        #endregion

        #endregion

        #region construction and initialization

        /// <summary>
        /// RunProfileEntryEditorViewModel
        /// </summary>
        public RunProfileEntryEditorViewModel(IUnityContainer container)
            : base(container)        
        {
            // The view starts enabled and visible; the detail-edit events change these flags
            // later.
            _IsRunProfileEntryEditorViewEnabled = true;
            _IsRunProfileEntryEditorViewVisible = true;

            // Commands are created here, before Initialize, because ReevaluateCommandsCanExecute
            // dereferences both fields whenever HasChanges or HasErrors changes.
            CreateLocalCommands();


            _Container = container;

            

        }

        #endregion

        #region publics

        #region commands

        #region ApplyChangesCommand, DiscardChangesCommand

        /// <summary>
        /// ApplyChangesCommand
        /// </summary>
        public ICommand ApplyChangesCommand
        {
            get 
            {
                return _ApplyChangesCommand;
            }
        }

        /// <summary>
        /// OnApplyChangesCommand
        /// </summary>
        void OnApplyChangesCommand(EmptyCommandArgument empty)
        {
            // This view model is also subscribed to the finished event, so its own
            // OnDetailEditFinishedEvent runs as well, disabling the view and resetting the edit
            // kind.
            PlateDefinitionDetailEditFinishedEventArgument args = new PlateDefinitionDetailEditFinishedEventArgument();
            args.FinishResult = PlateDefinitionDetailEditFinishedResult.Success;

            _EventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Publish(args);
        }

        /// <summary>
        /// OnApplyChangesCommandCanExecute
        /// </summary>
        bool OnApplyChangesCommandCanExecute(EmptyCommandArgument empty)
        {
            // Both conditions are needed: with HasChanges true and HasErrors true the result is
            // false, and with no changes it is false whatever the errors.
            if (_HasChanges)
                return !HasErrors;

            return false;
        }

        /// <summary>
        /// DiscardChangesCommand
        /// </summary>
        public ICommand DiscardChangesCommand
        {
            get
            {
                return _DiscardChangesCommand;
            }
        }

        /// <summary>
        /// OnDiscardChangesCommand
        /// </summary>
        void OnDiscardChangesCommand(EmptyCommandArgument empty)
        {
            // Same flow as apply but with Cancel, so subscribers can tell the two outcomes apart.
            PlateDefinitionDetailEditFinishedEventArgument args = new PlateDefinitionDetailEditFinishedEventArgument();
            args.FinishResult = PlateDefinitionDetailEditFinishedResult.Cancel;

            _EventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Publish(args);
        }
        
        bool OnDiscardChangesCommandCanExecute(EmptyCommandArgument empty)
        {
            // Unknown and Initialized disable discard: nothing has started yet, or the last edit
            // has already finished.
            if ((_DetailEditKind == PlateDefinitionDetailEditKind.Add)
                || (_DetailEditKind == PlateDefinitionDetailEditKind.Edit)
                || (_DetailEditKind == PlateDefinitionDetailEditKind.Insert))
                return true;

            return false;
        }
        #endregion

        #endregion
        
        /// <summary>
        /// Context for the to-be-edited <see cref="ProfileEntryDataItem"/>.
        /// </summary>
        public WelreviaContext<ProfileEntryDataItem> DetailEditContext
        {
            get
            {
                return _DetailEditContext;
            }
            set
            {
                // Raises PropertyChanged only when a different context instance is assigned.
                if (_DetailEditContext != value)
                {
                    _DetailEditContext = value;
                    OnPropertyChanged(StringConstants.DetailEditContextPropertyName);
                }
            }
        }

        
        /// <summary>
        /// A context for a list of all available methods.
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "It is intended by the architecture to use the contexts.")]
        public WelreviaContext<WelreviaObservableList<ProfileLoadInformation>> AllMethodsContext
        {
            get
            {
                return _AllMethodsContext;
            }
            set
            {
                if (_AllMethodsContext != value)
                {
                    _AllMethodsContext = value;
                    OnPropertyChanged(StringConstants.AllMethodsContextPropertyName);
                }
            }
        }

        /// <summary>
        /// A context for the <see cref="ProfileLoadInformation"/> of the currently selected method.
        /// </summary>
        public WelreviaContext<ProfileLoadInformation> SelectedMethodProfileLoadInformationContext
        {
            get
            {
                return _SelectedMethodProfileLoadInformationContext;
            }
            set
            {
                if (_SelectedMethodProfileLoadInformationContext != value)
                {
                    _SelectedMethodProfileLoadInformationContext = value;
                    OnPropertyChanged(StringConstants.SelectedMethodProfileLoadInformationContextPropertyName);
                }
            }
        }

        /// <summary>
        /// The <see cref="ProfileLoadInformation"/> of the currently selected method.
        /// </summary>
        public ProfileLoadInformation SelectedMethod
        {
            get
            {
                return _SelectedMethod;
            }
            set
            {
                // The field is stored before OnSelectedMethodChanged runs, and the notification
                // follows afterwards, so bindings see the entry already updated with the loaded
                // method.
                if (_SelectedMethod != value)
                {
                    _SelectedMethod = value;
                    OnSelectedMethodChanged(value);
                    OnPropertyChanged(StringConstants.SelectedMethodPropertyName);
                }
            }
        }
      
        /// <summary>
        /// Collection of already selected wells.
        /// </summary>
        [SuppressMessage("Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "For performace reasons this is desirable in some cases.")]
        public WelreviaObservableList<RowId> SelectedRowIndexesModel
        {
            get
            {
                return _SelectedRowIndexesModel;
            }
            set
            {
                // The handler moves from the old list to the new one, so only the current entry's
                // rows raise SelectedRowsChanged; a handler left on a previous entry's list would
                // keep firing for it.
                if (_SelectedRowIndexesModel != value)
                {
                    if (_SelectedRowIndexesModel != null)
                        _SelectedRowIndexesModel.CollectionChanged -= SelectedRowIndexesModel_CollectionChanged;

                    if (value != null)
                        value.CollectionChanged += SelectedRowIndexesModel_CollectionChanged;

                    _SelectedRowIndexesModel = value;
                    OnPropertyChanged(StringConstants.SelectedRowIndexesModelPropertyName);
                }
            }

        }

        /// <summary>
        /// SelectedRowIndexesModel_CollectionChanged
        /// </summary>
        void SelectedRowIndexesModel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset is forwarded under a separate property name, so bindings
            // refresh on content changes as well as on list replacement.
            OnPropertyChanged(StringConstants.SelectedRowsChangedPropertyName);
        }

        /// <summary>
        /// ResultingSampleInjectionTime: The sample injection time (in seconds) resulting from the relative inclusion of the <see cref="Method"/> specific SampleInjectionTime and the <see cref="ProfileEntryDataItem"/> specific DurationOffsetOfSampleInjection.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 7200, RangeBoundaryType.Inclusive,
            MessageTemplateResourceName = "PlateDefinitionViewModel_InjectionTimeInvalid",
            MessageTemplateResourceType = typeof(Welrevia.ProcessUI.Resources.Messages))]
        public int ResultingSampleInjectionTime
        {
            get
            {
                return _ResultingSampleInjectionTime;
            }
            set
            {
                // Equal values are ignored, so setting the same number again neither notifies nor
                // writes to the entry.
                if (_ResultingSampleInjectionTime != value)
                {
                    _ResultingSampleInjectionTime = value;
                    OnResultingSampleInjectionTimeChanged();
                    OnPropertyChanged(StringConstants.ResultingSampleInjectionTimePropertyName);
                }
            }
        }

        void OnResultingSampleInjectionTimeChanged()
        {
            // A value set from outside, for example 120 typed in the view, is copied to the
            // entry's OverwrittenSampleInjectionTime; without an entry the value stays only in
            // this view model.
            if ((_DetailEditContext != null) && (_DetailEditContext.Data != null) && (_DetailEditContext.Data.RunProfileEntry != null))
                if (!_IsUpdatingResultingSampleInjectionTimeFromWithin)
                    _DetailEditContext.Data.RunProfileEntry.OverwrittenSampleInjectionTime = _ResultingSampleInjectionTime;
        }

        /// <summary>
        /// The flag is not raised here, so the method's time is also written into the entry as its
        /// override. A method with SampleInjectionTime 300 sets the property to 300 and the entry's
        /// override to 300, unless the property already held 300, in which case the setter does
        /// nothing.
        /// </summary>
        void SetResultingSampleInjectionTimeFromMethodSampleInjectionTime()
        {
            if ((_DetailEditContext == null) || (_DetailEditContext.Data == null)
                || (_DetailEditContext.Data.RunProfileEntry == null)
                || (_DetailEditContext.Data.RunProfileEntry.Method == null))
            {
                // When the entry exists but its method is null, -1 becomes the property value and,
                // through the setter, also the entry's override.
                ResultingSampleInjectionTime = -1;
                return;
            }

            ResultingSampleInjectionTime = _DetailEditContext.Data.RunProfileEntry.Method.SampleInjectionTime;
        }

        /// <summary>
        /// Shows the entry's stored override without echoing it back; the flag brackets the single
        /// property assignment.
        /// </summary>
        void CalculateAndSetResultingSampleInjectionTime()
        {
            _IsUpdatingResultingSampleInjectionTimeFromWithin = true;
            if ((_DetailEditContext == null) || (_DetailEditContext.Data == null) || (_DetailEditContext.Data.RunProfileEntry == null))
                ResultingSampleInjectionTime = -1;
            else ResultingSampleInjectionTime = _DetailEditContext.Data.RunProfileEntry.OverwrittenSampleInjectionTime;
            _IsUpdatingResultingSampleInjectionTimeFromWithin = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsRunProfileEntryEditorViewEnabled.
        /// </summary>
        public bool IsRunProfileEntryEditorViewEnabled
        {
            get
            {
                return _IsRunProfileEntryEditorViewEnabled;
            }
            set
            {
                if (_IsRunProfileEntryEditorViewEnabled != value)
                {
                    _IsRunProfileEntryEditorViewEnabled = value;
                    OnPropertyChanged(StringConstants.IsRunProfileEntryEditorViewEnabledPropertyName);
                }
            }
        }

        
        /// <summary>
        /// Gets or sets a value indicating whether IsRunProfileEntryEditorViewVisible.
        /// </summary>
        public bool IsRunProfileEntryEditorViewVisible
        {
            get
            {
                return _IsRunProfileEntryEditorViewVisible;
            }
            set
            {
                if (_IsRunProfileEntryEditorViewVisible != value)
                {
                    _IsRunProfileEntryEditorViewVisible = value;
                    OnPropertyChanged(StringConstants.IsRunProfileEntryEditorViewVisiblePropertyName);
                }
            }
        }

        
        /// <summary>
        /// Gets or sets a value indicating whether there are changes.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return _HasChanges;
            }
            set
            {
                if (_HasChanges != value)
                {
                    _HasChanges = value;
                    OnPropertyChanged(StringConstants.HasChangesPropertyName);
                    // Apply depends on HasChanges, so the commands are re-evaluated on every
                    // change of this flag.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        
        /// <summary>
        /// Gets or sets a value indicating whether the instance has errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return _HasErrors;
            }
            // Only UpdateHasErrors assigns this; the command re-evaluation keeps the enabled state
            // of apply current.
            private set
            {
                if (_HasErrors != value)
                {
                    _HasErrors = value;
                    OnPropertyChanged(StringConstants.HasErrorsPropertyName);
                    ReevaluateCommandsCanExecute();
                }
            }
        }



        /// <summary>
        /// Gets or sets a value indicating whether it is allowed to change the NRRepeats entry field.
        /// </summary>
        public bool IsChangeNRRepeatsAllowed
        {
            get
            {
                return _IsChangeNRRepeatsAllowed;
            }
            set
            {
                if (_IsChangeNRRepeatsAllowed != value)
                {
                    _IsChangeNRRepeatsAllowed = value;
                    OnPropertyChanged(StringConstants.IsChangeNRRepeatsAllowedPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether it is allowed to change the method entry field.
        /// </summary>
        public bool IsChangeMethodAllowed
        {
            get
            {
                return _IsChangeMethodAllowed;
            }
            set
            {
                if (_IsChangeMethodAllowed != value)
                {
                    _IsChangeMethodAllowed = value;
                    OnPropertyChanged(StringConstants.IsChangeMethodAllowedPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether it is allowed to change thee overwritten sample injection time entry field.
        /// </summary>
        public bool IsChangeOverwrittenSampleInjectionTimeAllowed
        {
            get
            {
                return _IsChangeOverwrittenSampleInjectionTimeAllowed;
            }
            set
            {
                if (_IsChangeOverwrittenSampleInjectionTimeAllowed != value)
                {
                    _IsChangeOverwrittenSampleInjectionTimeAllowed = value;
                    OnPropertyChanged(StringConstants.IsChangeOverwrittenSampleInjectionTimeAllowedPropertyName);
                }
            }
        }

        
        #endregion

        #region methods

        #region IRunProfileEntryEditorViewModel interface

        ///<summary>
        /// Set required contexts and resolvable services.
        ///</summary>
        public void Initialize(
            WelreviaContext<ProfileEntryDataItem> theDetailEditContext,
            WelreviaContext<RunProfile> theSelectedRunProfileContext,            
            WelreviaContext<CartridgeType> theCartridgeTypeContext)
        {
            // The contexts are stored before any event subscription, because the handlers
            // dereference them.
            _SelectedRunProfileContext = theSelectedRunProfileContext;
            _SelectedCartridgeTypeContext = theCartridgeTypeContext;            
            DetailEditContext = theDetailEditContext;
            // Fresh list and selection contexts are created on each call; the update and reset
            // methods dereference both, so they must exist before the first initialized event.
            AllMethodsContext = new WelreviaContext<WelreviaObservableList<ProfileLoadInformation>>(
                new WelreviaObservableList<ProfileLoadInformation>(new System.Collections.Generic.List<ProfileLoadInformation>()));
            SelectedMethodProfileLoadInformationContext = new WelreviaContext<ProfileLoadInformation>();
            
            // Checked after assignment, so a null detail-edit context fails the assertion only
            // once the other fields are already set.
            WelreviaAssertion.Assert(_DetailEditContext != null,
                StringConstants.DetailEditContextMissingMessage);

            ResolveDependencies();

            // Permissions are read before the view can receive any edit events.
            UpdatePermissionsFromSessionController();

            //------------------------
            // Register events

            _EventAggregator = ResolveEventAggregator();

            // Subscribing last means no handler can run before the contexts, services and
            // permissions above are in place.
            _EventAggregator.GetEvent<PlateDefinitionDetailEditInitializedEvent>().Subscribe(OnDetailEditInitializedEvent);

            _EventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>().Subscribe(OnDetailEditStartedEvent);
            _EventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Subscribe(OnDetailEditFinishedEvent);
        }

       
        #endregion

        #region internals

        #region overrides

        /// <summary>
        /// Gets the type of the view.
        /// </summary>
        protected override System.Type GetViewType()
        {
            // Ties this view model to its view type.
            return typeof(RunProfileEntryEditorView);
        }

       

        /// <summary>
        /// Returns whether validation is supposed to be active or not.
        /// </summary>
        protected override bool IsValidationActive()
        {
            // Validation is always on, so view validation errors always reach HasErrors through
            // OnViewValidationErrorChanged.
            return true;
        }


        /// <summary>
        /// OnDisposeManagedResources
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            base.OnDisposeManagedResources();

            // Unsubscribes the same three handlers registered in Initialize; this needs
            // _EventAggregator, which Initialize assigns.
            _EventAggregator.GetEvent<PlateDefinitionDetailEditInitializedEvent>().Unsubscribe(OnDetailEditInitializedEvent);

            _EventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>().Unsubscribe(OnDetailEditStartedEvent);
            _EventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Unsubscribe(OnDetailEditFinishedEvent);
        }

        /// <summary>
        /// OnSessionStarted
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();

            // The session's user can change, so the edit permissions are read again.
            UpdatePermissionsFromSessionController();
        }

        /// <summary>
        /// OnLogover
        /// </summary>
        protected override void OnLogover()
        {
            base.OnLogover();

            // Same refresh as on session start, for the user who is now logged on.
            UpdatePermissionsFromSessionController();
        }
        #endregion

        #endregion



        
        void CreateLocalCommands()
        {

            // Each command pairs an execute handler with a can-execute check; both are re-queried
            // through RaiseCanExecuteChanged.
            _ApplyChangesCommand = new WelreviaCommand(this, OnApplyChangesCommand, OnApplyChangesCommandCanExecute);

            _DiscardChangesCommand = new WelreviaCommand(this, OnDiscardChangesCommand, OnDiscardChangesCommandCanExecute);

        }

        void ResolveDependencies()
        {
        }


        /// <summary>
        /// Resolves the session controller on each call. The method field and the overwritten time
        /// field share the EnterProfileEntry permission; the repeat count uses EnterSampleCount.
        /// </summary>
        void UpdatePermissionsFromSessionController()
        {
            ISessionController sessionController =
                    ResolveService<ISessionController>();

            IsChangeNRRepeatsAllowed =
                sessionController.HasBinaryPermission(PermissionObject.EnterSampleCount);

            IsChangeMethodAllowed =
                sessionController.HasBinaryPermission(PermissionObject.EnterProfileEntry);

            IsChangeOverwrittenSampleInjectionTimeAllowed =
                sessionController.HasBinaryPermission(PermissionObject.EnterProfileEntry);


        }

        /// <summary>
        /// Invokes CanExecuteChanged on all commands defined by this view model.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Makes bound controls query OnApplyChangesCommandCanExecute and
            // OnDiscardChangesCommandCanExecute again.
            _ApplyChangesCommand.RaiseCanExecuteChanged();
            _DiscardChangesCommand.RaiseCanExecuteChanged();
        }

        protected override void OnViewValidationErrorChanged()
        {
            // A change in view validation may flip HasErrors, which in turn re-evaluates the
            // commands.
            UpdateHasErrors();
        }

        void DetailEditChangeObserver_ObservedInstanceChanged(object sender, ObservedInstanceChangedEventArgs e)
        {
            // Any observed change to the edited item marks the edit as changed; the flag is
            // cleared only by the next initialized event.
            if (!HasChanges)
                HasChanges = true;

            // A change made while the kind is still Initialized starts an Edit. Its started
            // handler here asserts Initialized and then sets the kind to Edit, so later changes do
            // not publish again.
            if (_DetailEditKind == PlateDefinitionDetailEditKind.Initialized)
            {
                PlateDefinitionDetailEditStartedEventArgument startArgs =
                    new PlateDefinitionDetailEditStartedEventArgument();

                startArgs.DetailEditKind = PlateDefinitionDetailEditKind.Edit;

                _EventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>().Publish(startArgs);
            }

            // Each change can make the entry valid or invalid, so errors are recomputed after it.
            UpdateHasErrors();
        }

        void UpdateHasErrors()
        {
            // With an entry, errors mean an invalid entry or any view error; for example a valid
            // entry plus a view error gives true. Without an entry, only view errors count.
            if ((_DetailEditContext != null) && (_DetailEditContext.Data != null) && (_DetailEditContext.Data.RunProfileEntry != null))
            {
                HasErrors =
                    !_DetailEditContext.Data.RunProfileEntry.IsValid()
                    || HasViewValidationError();
            }
            else
            {
                HasErrors = HasViewValidationError();
            }
        }

        void OnDetailEditInitializedEvent(EmptyEventArgument args)
        {
            // An initialized event is expected only when no edit is running, so the kind must be
            // Initialized or Unknown.
            WelreviaAssertion.Assert((_DetailEditKind == PlateDefinitionDetailEditKind.Initialized)
                || (_DetailEditKind == PlateDefinitionDetailEditKind.Unknown),
                StringConstants.UnexpectedEditKindOnInitializedMessage);

            // Blocks OnSelectedMethodChanged while SelectedMethod is filled from the reloaded list
            // below.
            _IsChangingSelectedMethodFromWithin = true;

            // The previous item's observer is detached first, so its changes cannot mark this edit
            // as changed.
            if (_DetailEditChangeObserver != null)
            {
                _DetailEditChangeObserver.Unsubscribe();
                _DetailEditChangeObserver = null;
            }

            // Without an entry the view stays visible but disabled, the method list and row
            // selection are cleared, and the resulting time becomes -1 without being written
            // anywhere.
            if ((_DetailEditContext == null) || (_DetailEditContext.Data == null) || (_DetailEditContext.Data.RunProfileEntry == null))
            {
                _DetailEditKind = PlateDefinitionDetailEditKind.Unknown;
                IsRunProfileEntryEditorViewEnabled = false;
                IsRunProfileEntryEditorViewVisible = true;
                ResetAllMethodsProfileLoadInformationContext();
                SelectedRowIndexesModel = null;
                CalculateAndSetResultingSampleInjectionTime();
            }
            else
            {
                _DetailEditKind = PlateDefinitionDetailEditKind.Initialized;
                IsRunProfileEntryEditorViewEnabled = true;
                IsRunProfileEntryEditorViewVisible = true;

                // Reloads the choices for the current run profile and cartridge type, passing the
                // entry's existing method so the service can report it as the selected profile.
                UpdateAllMethodsProfileLoadInformationContext(_SelectedRunProfileContext.Data,
                    _SelectedCartridgeTypeContext.Data,
                    _DetailEditContext.Data.RunProfileEntry.Method);

                // Because of the flag, this only reflects the entry's method in the view; it does
                // not load or replace it.
                SelectedMethod = SelectedMethodProfileLoadInformationContext.Data;

                IsRunProfileEntryEditorViewEnabled = true;

                // The setter also moves the CollectionChanged handler onto this entry's rows.
                SelectedRowIndexesModel = _DetailEditContext.Data.RunProfileEntry.SelectedRows;

                // Shows the entry's stored override as the resulting time.
                CalculateAndSetResultingSampleInjectionTime();

                // The observer is attached only after all the setup above, so assignments made
                // during initialization are not counted as user changes.
                _DetailEditChangeObserver = new ChangeObserver(_DetailEditContext.Data,
                           StringConstants.DetailEditObserverName, true);
                _DetailEditChangeObserver.ObservedInstanceChanged += DetailEditChangeObserver_ObservedInstanceChanged;
            }

            // A fresh entry starts unchanged; commands are re-evaluated explicitly because the
            // edit kind also changed, even when HasChanges was already false.
            HasChanges = false;
            ReevaluateCommandsCanExecute();

            _IsChangingSelectedMethodFromWithin = false;

        }


        void OnDetailEditStartedEvent(PlateDefinitionDetailEditStartedEventArgument args)
        {
            // A started event is valid only directly after an initialized one.
            WelreviaAssertion.Assert(_DetailEditKind == PlateDefinitionDetailEditKind.Initialized,
                StringConstants.UnexpectedEditKindOnStartedMessage);

            IsRunProfileEntryEditorViewEnabled = true;
            IsRunProfileEntryEditorViewVisible = true;

            UpdateHasErrors();

            // The kind comes from the event (Add, Edit or Insert), which enables discard once the
            // commands are re-evaluated.
            _DetailEditKind = args.DetailEditKind;
            ReevaluateCommandsCanExecute();
        }

        void OnDetailEditFinishedEvent(PlateDefinitionDetailEditFinishedEventArgument args)
        {
            // Success and Cancel both leave the view visible but disabled; any other result leaves
            // the enabled state as it was.
            if (args.FinishResult == PlateDefinitionDetailEditFinishedResult.Success)
            {
                IsRunProfileEntryEditorViewEnabled = false;
                IsRunProfileEntryEditorViewVisible = true;
            }
            else if (args.FinishResult == PlateDefinitionDetailEditFinishedResult.Cancel)
            {
                IsRunProfileEntryEditorViewEnabled = false;
                IsRunProfileEntryEditorViewVisible = true;
            }

            // The kind returns to Unknown for every result, which disables discard until the next
            // edit.
            _DetailEditKind = PlateDefinitionDetailEditKind.Unknown;
            ReevaluateCommandsCanExecute();
        }

        void OnSelectedMethodChanged(ProfileLoadInformation value)
        {
            // Ignored while the initialized handler sets the selection itself.
            if (_IsChangingSelectedMethodFromWithin)
                return;

            // Without an entry there is nothing to update, so the selection changes only in the
            // view.
            if ((_DetailEditContext != null) && (_DetailEditContext.Data != null)
            && (_DetailEditContext.Data.RunProfileEntry != null))


                if ((value != null) && (value.Name != null))
                {
                    // The method service is resolved on each selection change.
                    IMethodService methodService = Resolve<IMethodService>();

                    // The default-name entry stands for creating a new method. A method is made
                    // for the current cartridge type, and the list is reloaded with it so the
                    // service can report a selected profile for it.
                    if (value.Name == methodService.GetDefaultName())
                    {
                        Method method = methodService.NewMethod(_SelectedCartridgeTypeContext.Data);

                        UpdateAllMethodsProfileLoadInformationContext(_SelectedRunProfileContext.Data,
                            _SelectedCartridgeTypeContext.Data, method);

                        SelecteMethodDelegate del = SelecteMethodProfileLoadInformationDeferred;

                        // The selection is deferred through the current thread's dispatcher, so
                        // the running SelectedMethod setter first finishes and notifies; the
                        // deferred call then goes through the setter and this handler again with
                        // the profile captured here.
                        Dispatcher.CurrentDispatcher.BeginInvoke(del, new object[] {SelectedMethodProfileLoadInformationContext.Data});

                        // The entry's method and time are not changed on this pass; only the
                        // deferred selection can change them.
                        return;
                    }

                    try
                    {
                        // Replaces the entry's method with the one loaded by name, then resets the
                        // resulting time and the entry's override from that method's sample
                        // injection time.
                        Method loadedMethod = methodService.GetByName(value.Name, true);

                        _DetailEditContext.Data.RunProfileEntry.Method = loadedMethod;
                        SetResultingSampleInjectionTimeFromMethodSampleInjectionTime();
                    }
                    catch (WelreviaUserException)
                    {
                        // When loading fails with a user exception, a new method carrying just the
                        // chosen name and the current cartridge type is assigned instead, so the
                        // entry still reflects the selection.
                        Method loadedMethod = new Method();
                        loadedMethod.Name = value.Name;
                        loadedMethod.RequiredCartridgeType = _SelectedCartridgeTypeContext.Data;
                        
                        _DetailEditContext.Data.RunProfileEntry.Method = loadedMethod;
                        SetResultingSampleInjectionTimeFromMethodSampleInjectionTime();
                    }
                }
                else
                {
                    // A null selection or a selection without a name clears the entry's method,
                    // which then sets the resulting time to -1.
                    _DetailEditContext.Data.RunProfileEntry.Method = null;
                    SetResultingSampleInjectionTimeFromMethodSampleInjectionTime();
                }
        }

        /// <summary>
        /// Target of the deferred call; it routes through the property setter so change handling
        /// and notification both run.
        /// </summary>
        void SelecteMethodProfileLoadInformationDeferred(ProfileLoadInformation newSelectedMethod)
        {
            SelectedMethod = newSelectedMethod;
        }
        #endregion


        #region specialized

        [SuppressMessage("Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters",
            Justification =
                "JD: The usage of this type shall be consistant throughout the PlateDefinitionView.")]
        public void UpdateAllMethodsProfileLoadInformationContext(RunProfile runProfile,
            CartridgeType cartridgeType, Method methodOfSelectedRunProfileEntry)
        {
            // The list is always cleared first; when the run profile or cartridge type is null it
            // stays empty and the selection context is left as it was.
            AllMethodsContext.Data.Clear();

            if ((runProfile != null) && (cartridgeType != null))
            {
                IMethodService methodService = _Container.Resolve<IMethodService>();

                // The service builds the list from the cartridge type's name and the given method,
                // and reports which profile matches that method.
                ProfileList allMethodsMethods =
                    methodService.LoadMethodList(cartridgeType.Name, methodOfSelectedRunProfileEntry);

                AllMethodsContext.Data.AddRange(allMethodsMethods.Profiles);

                // No reported profile, or one whose name is null, clears the selection, so
                // SelectedMethod never receives a nameless profile from here.
                if (allMethodsMethods.SelectedProfile == null)
                {
                    SelectedMethodProfileLoadInformationContext.Data = null;

                    return;
                }

                if ((allMethodsMethods.SelectedProfile != null) && (allMethodsMethods.SelectedProfile.Name == null))
                {
                    SelectedMethodProfileLoadInformationContext.Data = null;

                    return;
                }

                // Only a named reported profile becomes the selection.
                SelectedMethodProfileLoadInformationContext.Data = allMethodsMethods.SelectedProfile;


            }
        }

        /// <summary>
        /// ResetAllMethodsProfileLoadInformationContext
        /// </summary>
        public void ResetAllMethodsProfileLoadInformationContext()
        {
            // Empties the choices and the selection context; SelectedMethod itself is not changed
            // here.
            AllMethodsContext.Data.Clear();
            SelectedMethodProfileLoadInformationContext.Data = null;
        }

        #endregion


        #region types

        /// <summary>
        /// Dispatcher.BeginInvoke takes a Delegate, so this typed delegate wraps
        /// SelecteMethodProfileLoadInformationDeferred for the deferred call.
        /// </summary>
        private delegate void SelecteMethodDelegate(ProfileLoadInformation methodProfileLoadInformation);
        #endregion
    }
}
