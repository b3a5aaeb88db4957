using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Helpers;

namespace Welrevia.ProcessUI.PlateDefinition
{
	/// <summary>
	/// The ViewModel for the Plate definition view.
	/// </summary>
	/// <CreationDate>4/21/2010</CreationDate>
	[System.ComponentModel.LicenseProviderAttribute(typeof(LicenseSupport.StringLicenseProvider))]
	public class PlateDefinitionViewModel : ViewModelBase, IPlateDefinitionViewModel
	{
		#region Fields

		private IUnityContainer _container;
		private IEventAggregator     _eventAggregator;
		private ISampleRowSelectorViewModel _sampleRowSelectorVM;
		private IRunProfileEntryEditorViewModel _runProfileEntryEditorVM;
		private IMethodTableViewModel       _methodTableVM;
		private string      _hintOne;
		private string      _hintTwo;
		private bool        _isHintViewVisible;
		private WelreviaContext<CartridgeType> _cartridgeTypeContext;
		private WelreviaContext<RunProfile>    _selectedRunProfileContext;
		private WelreviaContext<WelreviaObservableList<Method>> _otherMethodListContext;
		private WelreviaContext<Method>                        _selectedMethodContext;
		private WelreviaContext<ProfileEntryDataItem> _detailEditContext;
		private ChangeObserver _runProfileEntryChangeObserver;
		private bool                   _isPageValid  = false;
		private Brush                  _sampleRowSelectionAreaBackground;
		private EventHandler           _isPageValidUpdated;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs the view model.
		/// </summary>
		/// <param name="container">The dependency injection container.</param>
		/// <param name="eventAggregator">The event aggregator.</param>
		public PlateDefinitionViewModel( IUnityContainer container, IEventAggregator eventAggregator ) : base( container )
		{
			//Validate all Licensable instances used in this class.
			System.ComponentModel.LicenseManager.Validate( typeof(PlateDefinitionViewModel) );

			CreateLocalCommands();

			_container     = container;
			_eventAggregator = eventAggregator;
			SampleRowSelectionAreaBackground = new SolidColorBrush( Color.FromArgb( 255, 230, 230, 230 ) );
		}

		#endregion

		#region Events

		/// <summary>
		/// This event is raised when the IsPageValid property is changed.
		/// </summary>
		public event EventHandler IsPageValidUpdated
		{
			add
			{
				EventHandler origValue = _isPageValidUpdated;
				EventHandler assumedValue;
				do
				{
					assumedValue = origValue;
					EventHandler desiredValue = (EventHandler)Delegate.Combine( assumedValue, value );
					origValue = System.Threading.Interlocked.CompareExchange<EventHandler>( ref _isPageValidUpdated, desiredValue, assumedValue );
				}
				while( origValue != assumedValue );
			}
			remove
			{
				EventHandler origValue = _isPageValidUpdated;
				EventHandler assumedValue;
				do
				{
					assumedValue = origValue;
					EventHandler desiredValue = (EventHandler)Delegate.Remove( assumedValue, value );
					origValue = System.Threading.Interlocked.CompareExchange<EventHandler>( ref _isPageValidUpdated, desiredValue, assumedValue );
				}
				while( origValue != assumedValue );
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the data context used in the allows Edit tab of the view.
		/// </summary>
		public WelreviaContext<ProfileEntryDataItem> DetailEditContext
		{
			get
			{
				return _detailEditContext;
			}

			set
			{
				if( _detailEditContext != value )
				{
					if( _detailEditContext != null )
					{
						_runProfileEntryChangeObserver.Unsubscribe();
						_runProfileEntryChangeObserver = null;
					}
					if( value != null )
					{
						_runProfileEntryChangeObserver = new ChangeObserver( value, "Data.RunProfileEntry", false );
							_runProfileEntryChangeObserver.ObservedInstanceChanged += 
							new EventHandler<ObservedInstanceChangedEventArgs>( RunProfileEntryChangeObserver_ObservedInstanceChanged );
					}
					_detailEditContext = value;
					OnPropertyChanged( "DetailEditContext" );
				}
			}
		}

		/// <summary>
		/// Gets or Sets the brush that paints the sample row selection area range.
		/// </summary>
		public Brush SampleRowSelectionAreaBackground
		{
			get
			{
				return _sampleRowSelectionAreaBackground;
			}
			set
			{
				if( _sampleRowSelectionAreaBackground != value)
				{
					_sampleRowSelectionAreaBackground = value;
					OnPropertyChanged( "SampleRowSelectionAreaBackground" );
				}
			}
		}

		/// <summary>
		/// Gets whether the page is valid for the wizard.
		/// </summary>
		public bool IsPageValid
		{
			get
			{
				return _isPageValid;
			}
			set
			{
				if( _isPageValid != value )
				{
					_isPageValid = value;
					OnPropertyChanged( "IsPageValid" );
					if (_isPageValidUpdated != null) _isPageValidUpdated(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets or sets the first hint.
		/// </summary>
		public string HintOne
		{
			get
			{
				return _hintOne;
			}
			set
			{
				if( _hintOne != value )
				{
					_hintOne = value;
					OnPropertyChanged( "HintOne" );
				}
			}
		}

		/// <summary>
		/// Gets or sets the second hint.
		/// </summary>
		public string HintTwo
		{
			get
			{
				return _hintTwo;
			}
			set
			{
				if( _hintTwo != value )
				{
					_hintTwo = value;
					OnPropertyChanged( "HintTwo" );
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the hint view is visible.
		/// </summary>
		public bool IsHintViewVisible
		{
			get
			{
				return _isHintViewVisible;
			}
			set
			{
				if( _isHintViewVisible != value )
				{
					_isHintViewVisible = value;
					OnPropertyChanged( "IsHintViewVisible" );
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes the view model.
		/// </summary>
		/// <param name="theSelectedRunProfileContext">The RunProfile context.</param>
		/// <param name="theCartridgeTypeContext">The CartridgeType context.</param>
		/// <param name="theOtherMethodsListContext">The list of methods in the scenario that are not the selected one.</param>
		/// <param name="theSelectedMethodContext">The method.</param>
		public void Initialize( WelreviaContext<RunProfile> theSelectedRunProfileContext, 
			                    WelreviaContext<CartridgeType> theCartridgeTypeContext, 
				                WelreviaContext<WelreviaObservableList<Method>> theOtherMethodsListContext,
				                WelreviaContext<Method> theSelectedMethodContext )
		{
			//Validate the params
			WelreviaAssertion.Assert( theSelectedRunProfileContext != null,   "The RunProfile context is null!" );
			WelreviaAssertion.Assert( theCartridgeTypeContext != null,        "The CartridgeType context is null!" );
			WelreviaAssertion.Assert( theOtherMethodsListContext != null,     "The other Methods list context is null!" );
			WelreviaAssertion.Assert( theOtherMethodsListContext.Data != null,"The other Methods list context has no data!" );
			WelreviaAssertion.Assert( theSelectedMethodContext != null ,      "The Method context is null!" );

			_selectedRunProfileContext  = theSelectedRunProfileContext;
			_cartridgeTypeContext       = theCartridgeTypeContext;
			_otherMethodListContext     = theOtherMethodsListContext;
			_selectedMethodContext      = theSelectedMethodContext;

			//Get the dependencies
			ResolveDependencies();

			HintOne = Labels.PlateDefinition_SampleRowSelectorHintSampleSelect_lbl;
			HintTwo = Labels.PlateDefinition_SampleRowSelectorHintMarkerPosition_lbl;

			DetailEditContext = new WelreviaContext<ProfileEntryDataItem>();
			_sampleRowSelectorVM.Initialize( DetailEditContext );
			_sampleRowSelectorVM.IsSampleRowSelectorViewEnabled = false;
			//For some reason this white background glitched when it was first loaded.  
			_sampleRowSelectorVM.IsSampleRowSelectorViewVisible = false;
			_runProfileEntryEditorVM.Initialize( DetailEditContext, _selectedRunProfileContext, _cartridgeTypeContext);
			_runProfileEntryEditorVM.IsRunProfileEntryEditorViewEnabled = false;
			_methodTableVM.Initialize( _selectedRunProfileContext, _cartridgeTypeContext, _selectedMethodContext, DetailEditContext );

			_selectedRunProfileContext.PropertyChanged              += new PropertyChangedEventHandler( SelectedRunProfile_PropertyChanged );
			_selectedRunProfileContext.AfterPropertyChanged         += new EventHandler<WelreviaPropertyChangedEventArgs>( SelectedRunProfileContext_AfterPropertyChanged );
			if( _selectedRunProfileContext.Data != null ) _selectedRunProfileContext.Data.RunProfileEntryList.CollectionChanged += RunProfileEntryList_CollectionChanged;

			_methodTableVM.PropertyChanged  += new PropertyChangedEventHandler( MethodTableViewModel_PropertyChanged );
			_selectedMethodContext.PropertyChanged  += new PropertyChangedEventHandler( SelectedMethodContext_PropertyChanged );

			UpdateIsPageValid();
		}

		#endregion

		#region ViewModelBase Overrides

		/// <summary>
		/// Gets view type to be instantiated
		/// </summary>
		/// <returns>view type for this view model</returns>
		protected override Type GetViewType()
		{
		    return typeof(PlateDefinitionView);
		}	

		/// <summary>
		/// Creates Views.
		/// </summary>
		protected override void CreateChildViews()
		{
			_sampleRowSelectorVM.CreateView();
			_runProfileEntryEditorVM.CreateView();
			_methodTableVM.CreateView();
		}

		/// <summary>
		/// Registers the child views with the method table, sample row selector and editor regions.
		/// </summary>
		public override void AddChildViewsToRegionsOnDemand()
		{
			IRegionManager regionManager = ResolveRegionManager();
			regionManager.RegisterViewWithRegion( RegionName.PLATE_DEFINITION_METHOD_TABLE, () => _methodTableVM.View );
			regionManager.RegisterViewWithRegion( RegionName.PLATE_DEFINITION_SAMPLE_ROW_SELECTOR, () => _sampleRowSelectorVM.View );
			regionManager.RegisterViewWithRegion( RegionName.PLATE_DEFINITION_EDITOR, () => _runProfileEntryEditorVM.View );
		}

		/// <summary>
		/// Unsubscirbes controls and children from all events.
		/// </summary>
		protected override void OnDisposeManagedResources()
		{
			base.OnDisposeManagedResources();

			//Unsubscribe from events
			if( _selectedRunProfileContext != null ) 
			{ 
				_selectedRunProfileContext.PropertyChanged      -= SelectedRunProfile_PropertyChanged; 
				_selectedRunProfileContext.AfterPropertyChanged -= SelectedRunProfileContext_AfterPropertyChanged; 
			}
			if( _selectedMethodContext != null ) { _selectedMethodContext.PropertyChanged      -= SelectedMethodContext_PropertyChanged; }
			if( _methodTableVM != null ) { _methodTableVM.PropertyChanged  -= MethodTableViewModel_PropertyChanged; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Resolves some of the dependencies.
		/// </summary>
		private void ResolveDependencies()
		{
		    _methodTableVM          = ResolveViewModel<IMethodTableViewModel>();
		    _sampleRowSelectorVM    = ResolveViewModel<ISampleRowSelectorViewModel>();
		    _runProfileEntryEditorVM = ResolveViewModel<IRunProfileEntryEditorViewModel>();
		}

		/// <summary>
		/// Instantiates the commands of this ViewModel.
		/// </summary>
		private void CreateLocalCommands()
		{
		}

		/// <summary>
		/// Checks all the current data to determine if we are in a valid state.
		/// </summary>
		private void UpdateIsPageValid()
		{
			bool isValid = true;

			if( _methodTableVM != null ) { isValid &= !_methodTableVM.HasErrors; }

			IsPageValid = isValid;
		}

		private void MethodTableViewModel_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if( e.PropertyName == "HasErrors" ) { UpdateIsPageValid(); }
		}

		private void RunProfileEntryChangeObserver_ObservedInstanceChanged( object sender, ObservedInstanceChangedEventArgs e )
		{
			if( DetailEditContext == null || DetailEditContext.Data == null || DetailEditContext.Data.RunProfileEntry == null )
			{
				IsHintViewVisible = false;
				SampleRowSelectionAreaBackground = new SolidColorBrush( Color.FromArgb( 255, 230, 230, 230 ) );
			}
			else
			{
				IsHintViewVisible = true;
				SampleRowSelectionAreaBackground = Brushes.White;
			}
		}

		private void SelectedRunProfileContext_AfterPropertyChanged( object sender, WelreviaPropertyChangedEventArgs e )
		{
			RunProfile oldRunProfile = e.OldValue as RunProfile;
			if( oldRunProfile != null && oldRunProfile.RunProfileEntryList != null ) oldRunProfile.RunProfileEntryList.CollectionChanged -= this.RunProfileEntryList_CollectionChanged;

			RunProfile newRunProfile = e.NewValue as RunProfile;
			if( newRunProfile != null && newRunProfile.RunProfileEntryList != null ) newRunProfile.RunProfileEntryList.CollectionChanged += this.RunProfileEntryList_CollectionChanged;
		}

		/// <summary>
		/// Does update on the changes to associated RunProfile's RunProfileEntryList.
		/// </summary>
		private void RunProfileEntryList_CollectionChanged( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
		{
			UpdateOtherMethodsList( this._selectedRunProfileContext.Data, this._otherMethodListContext.Data, this._selectedMethodContext.Data );
		}

		/// <summary>
		/// Does update to SelectedMethodContext on the changes to associated RunProfile.
		/// </summary>
		private void SelectedRunProfile_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if( e.PropertyName == "Data" )
			{
				UpdateOtherMethodsList( this._selectedRunProfileContext.Data, this._otherMethodListContext.Data, this._selectedMethodContext.Data );
			}
		}

		/// <summary>
		/// Does update to otherMethods on the changes to associated SelectedMethod.
		/// </summary>
		private void SelectedMethodContext_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			UpdateOtherMethodsList( this._selectedRunProfileContext.Data, this._otherMethodListContext.Data, this._selectedMethodContext.Data );
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Updates the other method list which are the remaining methods in Run Profile.
		/// </summary>
		/// <param name="runProfile">Run Profile which is associated to the selected method.</param>
		/// <param name="otherMethodList">List of remaining methods.</param>
		/// <param name="selectedMethod">The method that is currently selected for edit.</param>
		public void UpdateOtherMethodsList( RunProfile runProfile, WelreviaObservableList<Method> otherMethodList, Method selectedMethod )
		{
			if( runProfile == null ) { otherMethodList.Clear(); return; }

			List<Method> methodList = new List<Method>();

			foreach( RunProfileEntry entry in runProfile.RunProfileEntryList )
			{
				if( selectedMethod == null || selectedMethod != entry.Method )
				{
					methodList.Add( entry.Method );
				}
			}

			otherMethodList.Clear();
			otherMethodList.AddRange( methodList );
		}

		#endregion
	}

	/// <summary>
	/// Implements the IMultivalueConverter interface by providing the method for returning 
	/// the number of runs resulting from the selected rows and the number of repeats.
	/// </summary>
	/// <CreationDate>4/21/2010</CreationDate>
	[System.ComponentModel.LicenseProviderAttribute(typeof(LicenseSupport.StringLicenseProvider))]
	public class SelectedRowsAndRepeatsToRunConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Members

		#region Convert

		/// <summary>
		/// Processes the input values and sent it to output.
		/// </summary>
		/// <param name="values">The selected rows and the number of repeats.</param>
		/// <param name="targetType">Type of the binding target.</param>
		/// <param name="parameter">Optional passed parameter.</param>
		/// <param name="culture">Current culture.</param>
		/// <returns>The number of cycles that each method will be run as a string.</returns>
		public object Convert( object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture )
		{
			if( System.ComponentModel.DesignerProperties.GetIsInDesignMode( new System.Windows.DependencyObject() ) ) return string.Empty;

			if( values == null || values.Length != 2 ) return string.Empty;

			if( !( values[0] is System.Collections.IList ) || !( values[1] is int ) ) return string.Empty;

			return ( ((System.Collections.IList)values[0]).Count * (int)values[1] ).ToString( System.Globalization.CultureInfo.CurrentCulture );
		}
		#endregion

		#region ConvertBack

		/// <summary>
		/// Back conversion is not necessary, so this method is not supported.
		/// </summary>
		public object[] ConvertBack( object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture )
		{
			throw new NotSupportedException();
		}
		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs the converter.
		/// </summary>
		public SelectedRowsAndRepeatsToRunConverter()
		{
			//Validate all Licensable instances used in this class.
			System.ComponentModel.LicenseManager.Validate( typeof(SelectedRowsAndRepeatsToRunConverter) );
		}

		#endregion
	}
}
