using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Practices.Composite.Events;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;

namespace Welrevia.ProcessUI.PlateDefinition
{
	/// <summary>
	/// The view model of the method table: the entries of the run profile (a method, the rows it runs on, its
	/// repeats and the size marker position). Selecting an entry puts a copy of it into the detail edit context,
	/// which the run profile entry editor and the sample row selector edit; adding, inserting or changing an entry
	/// starts a detail edit, which the editor finishes: on success the copy takes the entry's place in the run
	/// profile.
	/// </summary>
	public class MethodTableViewModel : ViewModelBase, IMethodTableViewModel
	{
		#region Fields

		private WelreviaContext<RunProfile>           _selectedRunProfileContext;
		private WelreviaContext<CartridgeType>        _cartridgeTypeContext;
		private WelreviaContext<Method>               _selectedMethodContext;
		private WelreviaContext<ProfileEntryDataItem> _detailEditContext;
		private RunProfile                            _observedRunProfile;
		private RunProfileEntry                       _selectedEntry;
		private PlateDefinitionDetailEditKind         _detailEditKind;
		private int                                   _editIndex;
		private bool                                  _hasErrors;
		private string                                _errorMessage;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs the view model.
		/// </summary>
		/// <param name="container">The dependency injection container.</param>
		public MethodTableViewModel( IUnityContainer container ) : base( container )
		{
			AddEntryCommand    = new WelreviaCommand( this, OnAddEntryCommand, OnEditCommandCanExecute );
			InsertEntryCommand = new WelreviaCommand( this, OnInsertEntryCommand, OnEntryCommandCanExecute );
			DeleteEntryCommand = new WelreviaCommand( this, OnDeleteEntryCommand, OnEntryCommandCanExecute );
		}

		#endregion

		#region Public Properties

		public WelreviaCommand AddEntryCommand { get; private set; }

		public WelreviaCommand InsertEntryCommand { get; private set; }

		public WelreviaCommand DeleteEntryCommand { get; private set; }

		/// <summary>
		/// Gets the entries of the run profile.
		/// </summary>
		public WelreviaObservableList<RunProfileEntry> Entries
		{
			get { return _observedRunProfile == null ? null : _observedRunProfile.RunProfileEntryList; }
		}

		/// <summary>
		/// Gets or sets the selected entry; while a detail edit is open, the selection does not change.
		/// </summary>
		public RunProfileEntry SelectedEntry
		{
			get
			{
				return _selectedEntry;
			}

			set
			{
				if( _selectedEntry != value && !IsEditing )
				{
					_selectedEntry = value;
					OnPropertyChanged( "SelectedEntry" );
					InitializeDetailEdit( value == null ? null : value.DeepClone() );
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the run profile has no entries or an invalid one.
		/// </summary>
		public bool HasErrors
		{
			get
			{
				return _hasErrors;
			}

			private set
			{
				if( _hasErrors != value )
				{
					_hasErrors = value;
					OnPropertyChanged( "HasErrors" );
				}
			}
		}

		/// <summary>
		/// Gets the message shown when the table is empty.
		/// </summary>
		public string ErrorMessage
		{
			get { return _errorMessage; }
		}

		private bool IsEditing
		{
			get { return _detailEditKind == PlateDefinitionDetailEditKind.Add || _detailEditKind == PlateDefinitionDetailEditKind.Insert || _detailEditKind == PlateDefinitionDetailEditKind.Edit; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes the view model.
		/// </summary>
		public void Initialize( WelreviaContext<RunProfile> newSelectedRunProfileContext,
		                        WelreviaContext<CartridgeType> newCartridgeTypeContext,
		                        WelreviaContext<Method> newSelectedMethodContext,
		                        WelreviaContext<ProfileEntryDataItem> newDetailEditContext )
		{
			WelreviaAssertion.Assert( newSelectedRunProfileContext != null, "The RunProfile context is null!" );
			WelreviaAssertion.Assert( newDetailEditContext != null, "The detail edit context is null!" );

			_selectedRunProfileContext = newSelectedRunProfileContext;
			_cartridgeTypeContext      = newCartridgeTypeContext;
			_selectedMethodContext     = newSelectedMethodContext;
			_detailEditContext         = newDetailEditContext;

			IEventAggregator eventAggregator = ResolveEventAggregator();
			eventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>().Subscribe( OnDetailEditStartedEvent );
			eventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Subscribe( OnDetailEditFinishedEvent );
			_selectedRunProfileContext.PropertyChanged += SelectedRunProfileContext_PropertyChanged;

			ObserveRunProfile();
		}

		#endregion

		#region ViewModelBase Overrides

		protected override Type GetViewType()
		{
			return typeof( IMethodTableView );
		}

		protected override void ReevaluateCommandsCanExecute()
		{
			base.ReevaluateCommandsCanExecute();
			AddEntryCommand.RaiseCanExecuteChanged();
			InsertEntryCommand.RaiseCanExecuteChanged();
			DeleteEntryCommand.RaiseCanExecuteChanged();
		}

		protected override void OnDisposeManagedResources()
		{
			base.OnDisposeManagedResources();
			if( _selectedRunProfileContext == null ) return;

			IEventAggregator eventAggregator = ResolveEventAggregator();
			eventAggregator.GetEvent<PlateDefinitionDetailEditStartedEvent>().Unsubscribe( OnDetailEditStartedEvent );
			eventAggregator.GetEvent<PlateDefinitionDetailEditFinishedEvent>().Unsubscribe( OnDetailEditFinishedEvent );
			_selectedRunProfileContext.PropertyChanged -= SelectedRunProfileContext_PropertyChanged;
		}

		#endregion

		#region Private Methods

		private void ObserveRunProfile()
		{
			if( _observedRunProfile != null ) _observedRunProfile.RunProfileEntryList.CollectionChanged -= RunProfileEntryList_CollectionChanged;
			_observedRunProfile = _selectedRunProfileContext.Data;
			if( _observedRunProfile != null ) _observedRunProfile.RunProfileEntryList.CollectionChanged += RunProfileEntryList_CollectionChanged;

			_detailEditKind = PlateDefinitionDetailEditKind.Unknown;
			_selectedEntry = null;
			OnPropertyChanged( "Entries" );
			OnPropertyChanged( "SelectedEntry" );
			InitializeDetailEdit( null );
			UpdateHasErrors();
		}

		private void UpdateHasErrors()
		{
			bool isEmpty = _observedRunProfile == null || _observedRunProfile.RunProfileEntryList.Count == 0;
			_errorMessage = isEmpty ? Messages.MethodTable_EmptyTable : null;
			OnPropertyChanged( "ErrorMessage" );
			HasErrors = isEmpty || !_observedRunProfile.IsValid();
			ReevaluateCommandsCanExecute();
		}

		private void InitializeDetailEdit( RunProfileEntry entry )
		{
			_detailEditContext.Data = entry == null ? null : new ProfileEntryDataItem { RunProfileEntry = entry };
			if( _selectedMethodContext != null ) _selectedMethodContext.Data = entry == null ? null : entry.Method;
			ResolveEventAggregator().GetEvent<PlateDefinitionDetailEditInitializedEvent>().Publish( EmptyEventArgument.Empty );
		}

		private void StartDetailEdit( PlateDefinitionDetailEditKind kind, int index )
		{
			_editIndex = index;
			InitializeDetailEdit( new RunProfileEntry() );
			ResolveEventAggregator().GetEvent<PlateDefinitionDetailEditStartedEvent>().Publish( new PlateDefinitionDetailEditStartedEventArgument { DetailEditKind = kind } );
		}

		private bool OnEditCommandCanExecute( EmptyCommandArgument empty )
		{
			return _observedRunProfile != null && !IsEditing;
		}

		private bool OnEntryCommandCanExecute( EmptyCommandArgument empty )
		{
			return OnEditCommandCanExecute( empty ) && _selectedEntry != null;
		}

		private void OnAddEntryCommand( EmptyCommandArgument empty )
		{
			StartDetailEdit( PlateDefinitionDetailEditKind.Add, _observedRunProfile.RunProfileEntryList.Count );
		}

		private void OnInsertEntryCommand( EmptyCommandArgument empty )
		{
			StartDetailEdit( PlateDefinitionDetailEditKind.Insert, _observedRunProfile.RunProfileEntryList.IndexOf( _selectedEntry ) );
		}

		private void OnDeleteEntryCommand( EmptyCommandArgument empty )
		{
			RunProfileEntry entry = _selectedEntry;
			SelectedEntry = null;
			_observedRunProfile.RunProfileEntryList.Remove( entry );
		}

		private void OnDetailEditStartedEvent( PlateDefinitionDetailEditStartedEventArgument args )
		{
			if( args.DetailEditKind == PlateDefinitionDetailEditKind.Edit ) _editIndex = _observedRunProfile.RunProfileEntryList.IndexOf( _selectedEntry );
			_detailEditKind = args.DetailEditKind;
			ReevaluateCommandsCanExecute();
			ResolveEventAggregator().GetEvent<DetailEditEnterEvent>().Publish( new DetailEditEventArgument( new DetailEditEventArgumentSender() ) );
		}

		private void OnDetailEditFinishedEvent( PlateDefinitionDetailEditFinishedEventArgument args )
		{
			PlateDefinitionDetailEditKind kind = _detailEditKind;
			RunProfileEntry edited = _detailEditContext.Data == null ? null : _detailEditContext.Data.RunProfileEntry;
			_detailEditKind = PlateDefinitionDetailEditKind.Unknown;

			RunProfileEntry selection = _selectedEntry;
			if( args.FinishResult == PlateDefinitionDetailEditFinishedResult.Success && edited != null )
			{
				WelreviaObservableList<RunProfileEntry> entries = _observedRunProfile.RunProfileEntryList;
				if( kind == PlateDefinitionDetailEditKind.Edit && _editIndex >= 0 ) entries[_editIndex] = edited;
				else if( kind == PlateDefinitionDetailEditKind.Insert && _editIndex >= 0 ) entries.Insert( _editIndex, edited );
				else if( kind != PlateDefinitionDetailEditKind.Unknown ) entries.Add( edited );
				selection = edited;
			}

			ResolveEventAggregator().GetEvent<DetailEditLeaveEvent>().Publish( EmptyEventArgument.Empty );
			_selectedEntry = selection;
			OnPropertyChanged( "SelectedEntry" );
			InitializeDetailEdit( selection == null ? null : selection.DeepClone() );
			UpdateHasErrors();
		}

		private void SelectedRunProfileContext_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if( e.PropertyName == "Data" ) ObserveRunProfile();
		}

		private void RunProfileEntryList_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
		{
			UpdateHasErrors();
		}

		#endregion
	}
}
