/*
 * Holds the process profile wizard's shared state as WelreviaContext wrappers (order, process
 * profile, run profile, analysis instructions, report export profile, binary peak definition
 * table, cartridge type) and keeps them consistent through PropertyChanged handlers. Replacing the
 * order's Data pushes its process profile into CurrentProcessProfile. A new profile then loads the
 * other selections from it and enables the wizard; a null profile clears them and disables it.
 * Changing a selection writes it back into the profile. Initialize must run before
 * SubscribeToContextChanges or InitializeOrder, because both dereference the contexts, which are
 * null until Initialize creates them.
 */
namespace Welrevia.ProcessUI.ProcessProfileWizard
{
	using System;
	using System.ComponentModel;
	using Welrevia.Infrastructure.Interfaces;
	using Welrevia.Infrastructure.Mvvm;
	using Welrevia.ObjectModel.Models.Environment;
	using Welrevia.ObjectModel.Models.OrderData;
	using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
	using Welrevia.ObjectModel.Models.ResultData.QCResultData;
	using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
	using Welrevia.ObjectModel.Models.SystemSettings;
	using Welrevia.Utility.BaseClasses;
	using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
	using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

	/// <summary>
	/// Contains Process Wizard data collection
	/// </summary>
	public class ProcessWizardCache : PropertyChangedBase
	{
		#region Event Handler
		/// <summary>
		/// Raised from OnPagePropertyChanged when a visible page reports an IsEnabled or IsVisible
		/// change, and only if something is subscribed.
		/// </summary>
		public event EventHandler IsPageValidChangedEvent;
		#endregion Event Handler

		#region Private Field
		/// <summary>
		/// Owning wizard view model
		/// </summary>
		private readonly ProcessProfileWizardViewModel _wizard;

		private WelreviaContext<Order> _currentOrder;

		private WelreviaContext<ProcessProfile> _currentProcessProfile;

		private WelreviaContext<RunProfile> _selectedRunProfile;

		private WelreviaContext<AnalysisInstructions> _selectedAnalysisInstructions;

		private WelreviaContext<ReportExportProfile> _selectedReportExportProfile;

		private WelreviaContext<BinaryPeakDefinitionTable> _currentBinaryPeakDefinitionTable;

		private WelreviaContext<CartridgeType> _selectedCartridgeType;

		/// <summary>
		/// The profile object whose PropertyChanged this class is attached to, kept so the handler
		/// can be detached after CurrentProcessProfile.Data is replaced.
		/// OnCurrentProcessProfilePropertyChanged also compares against it to tell whether the
		/// profile really changed.
		/// </summary>
		private ProcessProfile _currentProcessProfileData;
		#endregion Private Field

		#region Constructor
		/// <summary>
		/// Creates a new instance of the ProcessWizardCache class
		/// </summary>		
		public ProcessWizardCache(ProcessProfileWizardViewModel wizard)
		{
			this._wizard = wizard;
		}
		#endregion Constructor

		#region Public Methods
		/// <summary>
		/// Attaches the handlers to the current context instances and to the pages present at call
		/// time; pages added later are not observed. Calling it twice attaches every handler twice,
		/// so InitializeOrder unsubscribes before calling it.
		/// </summary>
		public void SubscribeToContextChanges()
		{
			// In design mode no handlers are attached, and UnsubscribeFromContextChanges likewise
			// returns early.
			if (this.IsDesignMode())
			{
				return;
			}

			this._currentOrder.PropertyChanged += this.OnCurrentOrderPropertyChanged;
			this._currentProcessProfile.PropertyChanged += this.OnCurrentProcessProfilePropertyChanged;
			this._selectedAnalysisInstructions.PropertyChanged += this.OnSelectedAnalysisInstructionsPropertyChanged;
			this._selectedRunProfile.PropertyChanged += this.OnSelectedRunProfilePropertyChanged;
			this._selectedReportExportProfile.PropertyChanged += this.OnSelectedReportExportProfilePropertyChanged;
			this._currentBinaryPeakDefinitionTable.PropertyChanged += this.OnCurrentBinaryPeakDefinitionTablePropertyChanged;

			foreach (IProcessWizardPageViewModel page in this._wizard.Pages)
			{
				page.PropertyChanged += this.OnPagePropertyChanged;
			}
		}

		public void UnsubscribeFromContextChanges()
		{
			if (this.IsDesignMode())
			{
				return;
			}

			this._currentOrder.PropertyChanged -= this.OnCurrentOrderPropertyChanged;
			this._currentProcessProfile.PropertyChanged -= this.OnCurrentProcessProfilePropertyChanged;
			this._selectedAnalysisInstructions.PropertyChanged -= this.OnSelectedAnalysisInstructionsPropertyChanged;
			this._selectedRunProfile.PropertyChanged -= this.OnSelectedRunProfilePropertyChanged;
			this._selectedReportExportProfile.PropertyChanged -= this.OnSelectedReportExportProfilePropertyChanged;
			this._currentBinaryPeakDefinitionTable.PropertyChanged -= this.OnCurrentBinaryPeakDefinitionTablePropertyChanged;

			foreach (IProcessWizardPageViewModel page in this._wizard.Pages)
			{
				page.PropertyChanged -= this.OnPagePropertyChanged;
			}
		}

		/// <summary>
		/// Detaches from the previously tracked profile object before attaching to the new one, so
		/// only one profile object at a time feeds OnCurrentProcessProfileDataPropertyChanged.
		/// CurrentProcessProfile itself must not be null.
		/// </summary>
		public void SubscribeToDataChanges()
		{
			if (null != this._currentProcessProfileData)
			{
				this._currentProcessProfileData.PropertyChanged -= this.OnCurrentProcessProfileDataPropertyChanged;
			}

			// Keep track on latest Process profile data
			this._currentProcessProfileData = this.CurrentProcessProfile.Data;

			if (null != this.CurrentProcessProfile.Data)
			{
				this.CurrentProcessProfile.Data.PropertyChanged += this.OnCurrentProcessProfileDataPropertyChanged;
			}
		}

		/// <summary>
		/// Detaches from both the tracked object and the current Data; if they are the same object
		/// the second removal does nothing, since removing a handler that is not attached is a
		/// no-op.
		/// </summary>
		public void UnsubscribeFromDataChanges()
		{
			if (null != this._currentProcessProfileData)
			{
				this._currentProcessProfileData.PropertyChanged -= this.OnCurrentProcessProfileDataPropertyChanged;
			}

			if (null != this.CurrentProcessProfile && null != this.CurrentProcessProfile.Data)
			{
				this.CurrentProcessProfile.Data.PropertyChanged -= this.OnCurrentProcessProfileDataPropertyChanged;
			}
		}

		/// <summary>
		/// To handle Current Order context property change
		/// </summary>
		private void OnCurrentOrderPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reacts only when the order object itself is replaced. A null order sets the profile
			// to null, which OnCurrentProcessProfilePropertyChanged treats as clearing all
			// selections and disabling the wizard.
			if (e.PropertyName == "Data")
			{
				if (this.CurrentOrder.Data == null)
				{
					this.CurrentProcessProfile.Data = null;
				}
				else
				{
					// Process Profile not same with order data
					if (!ReferenceEquals(this.CurrentProcessProfile.Data, this.CurrentOrder.Data.ProcessProfile))
					{
						// The reference check skips reassigning the object the profile context
						// already holds.
						this.CurrentProcessProfile.Data = this.CurrentOrder.Data.ProcessProfile;
					}
				}
			}
		}

		/// <summary>
		/// Handles PropertyChanged event of Wizard Pages
		/// </summary>
		private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only visible pages raise the event, so a page going from visible to hidden
			// (IsVisible becoming false) does not raise it.
			if (e.PropertyName == "IsEnabled" || e.PropertyName == "IsVisible")
			{
				if (null != this.IsPageValidChangedEvent)
				{
					var page = sender as IProcessWizardPageViewModel;
					if (null != page && page.IsVisible)
					{
						this.IsPageValidChangedEvent(this, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Current Process Profile data changed event handler
		/// </summary>
		private void OnCurrentProcessProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (!this.IsDesignMode())
			{
				if (e.PropertyName != "Data")
				{
					return;
				}

				// Nothing Change
				if (ReferenceEquals(this._currentProcessProfileData, this.CurrentProcessProfile.Data))
				{
					// Reached when the same profile object is reassigned or a Data notification
					// arrives without a replacement.
					return;
				}

				// No Current Process Profile, so wizard is not enable
				if (null == this.CurrentProcessProfile.Data)
				{
					// Each handler on these contexts returns without writing back when the profile
					// is null, so clearing them does not touch any profile.
					SelectedRunProfile.Data = null;
					SelectedAnalysisInstructions.Data = null;
					SelectedReportExportProfile.Data = null;
					this.CurrentBinaryPeakDefinitionTable.Data = null;
					// With Data null this detaches from the old profile and tracks null, so the
					// next non-null profile is seen as a change.
					this.SubscribeToDataChanges();
					this._wizard.IsWizardEnabled = false;

					// Update existing enabled states
					this._wizard.UpdatePageEnabledState();

					// Nothing more to do
					return;
				}

				// Wizard Enabled
				this._wizard.IsWizardEnabled = true;

				// Set Order Data Process Profile
				if (null != this.CurrentOrder.Data)
				{
					// Writes the newly selected profile into the order, keeping the order and
					// profile contexts pointing at the same object.
					if (!ReferenceEquals(this.CurrentOrder.Data.ProcessProfile, this.CurrentProcessProfile.Data))
					{
						this.CurrentOrder.Data.ProcessProfile = this.CurrentProcessProfile.Data;
					}
				}

				// Set Required Cartridge Type
				this.SelectedCartridgeType.Data = this.CurrentProcessProfile.Data.RequiredCartridgeType;

				// Set Run Profile if one exists
				if (this.CurrentProcessProfile.Data.RunProfiles.Count > 0)
				{
					// Only the first run profile is used. With an empty list the previous
					// selection is left as it was.
					if (!ReferenceEquals(SelectedRunProfile.Data, CurrentProcessProfile.Data.RunProfiles[0]))
					{
						SelectedRunProfile.Data = CurrentProcessProfile.Data.RunProfiles[0];
					}
				}

				// Assign Analysis Instructions if one exists
				if (this.CurrentProcessProfile.Data.AnalysisInstructions.Count > 0)
				{
					if (!ReferenceEquals(SelectedAnalysisInstructions.Data, CurrentProcessProfile.Data.AnalysisInstructions[0]))
					{
						SelectedAnalysisInstructions.Data = CurrentProcessProfile.Data.AnalysisInstructions[0];
					}
				}

				// Load report export
				if (!ReferenceEquals(this.SelectedReportExportProfile.Data, this.CurrentProcessProfile.Data.ReportExportProfile))
				{
					// No null check here, so a profile whose ReportExportProfile is null clears
					// the selection.
					this.SelectedReportExportProfile.Data = this.CurrentProcessProfile.Data.ReportExportProfile;
				}

				// Set Binary Peak Definition Table
				if (!ReferenceEquals(this.CurrentBinaryPeakDefinitionTable.Data, this.CurrentProcessProfile.Data.BinaryPeakDefinitionTable))
				{
					this.CurrentBinaryPeakDefinitionTable.Data = this.CurrentProcessProfile.Data.BinaryPeakDefinitionTable;
				}

				// Subscribe for Current Process Profile Data changes
				this.SubscribeToDataChanges();

				// Update pages
				this._wizard.UpdatePageEnabledState();
			}
		}

		/// <summary>
		/// Property changed event handler for current process profile data
		/// </summary>
		private void OnCurrentProcessProfileDataPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Ignores notifications named "Data". Any other property change on the profile
			// re-evaluates which pages are enabled.
			if (e.PropertyName == "Data")
			{
				return;
			}

			// No Data then do nothing
			if (null == this.CurrentProcessProfile.Data)
			{
				return;
			}

			// Update pages
			this._wizard.UpdatePageEnabledState();
		}

		/// <summary>
		/// Keeps the current process profile's Binary Peak Definition Table in step with the selected one
		/// </summary>
		private void OnCurrentBinaryPeakDefinitionTablePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "Data")
			{
				return;
			}

			// Only a non-null table is written back, so clearing the selection leaves the
			// profile's table unchanged. When the table is non-null, CurrentProcessProfile.Data is
			// dereferenced and must be present.
			if (null != this.CurrentBinaryPeakDefinitionTable.Data && !ReferenceEquals(this.CurrentProcessProfile.Data.BinaryPeakDefinitionTable, this.CurrentBinaryPeakDefinitionTable.Data))
			{
				this.CurrentProcessProfile.Data.BinaryPeakDefinitionTable = this.CurrentBinaryPeakDefinitionTable.Data;
			}
		}

		/// <summary>
		/// Selected Analysis Instructions changed event handler
		/// </summary>
		private void OnSelectedAnalysisInstructionsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reacts to any property name and overwrites slot 0 of the profile's list. An empty
			// list is not grown, so the selection is not stored.
			if (this.CurrentProcessProfile.Data != null && this.CurrentProcessProfile.Data.AnalysisInstructions.Count > 0)
			{
				if (!ReferenceEquals(this.CurrentProcessProfile.Data.AnalysisInstructions[0], this.SelectedAnalysisInstructions.Data))
				{
					this.CurrentProcessProfile.Data.AnalysisInstructions[0] = this.SelectedAnalysisInstructions.Data;
				}
			}
		}

		/// <summary>
		/// Selected Run Profile Changed Event to handles update
		/// </summary>
		private void OnSelectedRunProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "Data")
			{
				return;
			}

			// A null selection is never written back, so the profile keeps its first run profile
			// when the selection is cleared.
			if (SelectedRunProfile.Data == null || CurrentProcessProfile.Data == null || CurrentProcessProfile.Data.RunProfiles.Count == 0)
			{
				return;
			}

			if (!ReferenceEquals(SelectedRunProfile.Data, CurrentProcessProfile.Data.RunProfiles[0]))
			{
				CurrentProcessProfile.Data.RunProfiles[0] = SelectedRunProfile.Data;
			}
		}

		/// <summary>
		/// Selected Report Export Data changed event handler
		/// </summary>
		private void OnSelectedReportExportProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Unlike the run profile handler, a null selection is written through and clears the
			// profile's ReportExportProfile.
			if (this.CurrentProcessProfile.Data != null)
			{
				if (!ReferenceEquals(this.CurrentProcessProfile.Data.ReportExportProfile, this.SelectedReportExportProfile.Data))
				{
					this.CurrentProcessProfile.Data.ReportExportProfile = this.SelectedReportExportProfile.Data;
				}
			}
		}
		#endregion Public Methods

		#region Public Property
		/// <summary>
		/// Replacing a context object through any of these setters does not move the handlers
		/// attached by SubscribeToContextChanges; they stay on the previous instance until the
		/// subscription is redone.
		/// </summary>
		public WelreviaContext<Order> CurrentOrder
		{
			get { return this._currentOrder; }
			set
			{
				if (this._currentOrder != value)
				{
					this._currentOrder = value;
					this.OnPropertyChanged("CurrentOrder");
				}
			}
		}

		public WelreviaContext<CartridgeType> SelectedCartridgeType
		{
			get { return this._selectedCartridgeType; }
			set
			{
				if (this._selectedCartridgeType != value)
				{
					this._selectedCartridgeType = value;
					this.OnPropertyChanged("SelectedCartridgeType");
				}
			}
		}

		public WelreviaContext<ProcessProfile> CurrentProcessProfile
		{
			get { return this._currentProcessProfile; }
			set
			{
				if (this._currentProcessProfile != value)
				{
					this._currentProcessProfile = value;
					this.OnPropertyChanged("CurrentProcessProfile");
				}
			}
		}

		public WelreviaContext<AnalysisInstructions> SelectedAnalysisInstructions
		{
			get
			{
				return this._selectedAnalysisInstructions;
			}
			set
			{
				if (this._selectedAnalysisInstructions != value)
				{
					this._selectedAnalysisInstructions = value;
					this.OnPropertyChanged("SelectedAnalysisInstructions");
				}
			}
		}

		public WelreviaContext<ReportExportProfile> SelectedReportExportProfile
		{
			get
			{
				return this._selectedReportExportProfile;
			}
			set
			{
				if (this._selectedReportExportProfile != value)
				{
					this._selectedReportExportProfile = value;
					this.OnPropertyChanged("SelectedReportExportProfile");
				}
			}
		}

		public WelreviaContext<RunProfile> SelectedRunProfile
		{
			get
			{
				return this._selectedRunProfile;
			}
			set
			{
				if (this._selectedRunProfile != value)
				{
					this._selectedRunProfile = value;
					this.OnPropertyChanged("SelectedRunProfile");
				}
			}
		}

		/// <summary>
		/// Gets or sets the current Binary Peak Definition Table.
		/// </summary>
		public WelreviaContext<BinaryPeakDefinitionTable> CurrentBinaryPeakDefinitionTable
		{
			get
			{
				return this._currentBinaryPeakDefinitionTable;
			}

			set
			{
				if (this._currentBinaryPeakDefinitionTable != value)
				{
					this._currentBinaryPeakDefinitionTable = value;
					this.OnPropertyChanged("CurrentBinaryPeakDefinitionTable");
				}
			}
		}
		#endregion Public Property

		/// <summary>
		/// Initialize all context objects
		/// </summary>
		public void Initialize()
		{
			// Assigns the fields directly, so no CurrentX property notifications are raised, and
			// any handlers on earlier context instances stay on those instances.
			this._currentOrder = new WelreviaContext<Order>();
			this._currentProcessProfile = new WelreviaContext<ProcessProfile>();
			this._selectedAnalysisInstructions = new WelreviaContext<AnalysisInstructions>();
			this._selectedReportExportProfile = new WelreviaContext<ReportExportProfile>();
			this._selectedRunProfile = new WelreviaContext<RunProfile>();
			this._currentBinaryPeakDefinitionTable = new WelreviaContext<BinaryPeakDefinitionTable>();
			this._selectedCartridgeType = new WelreviaContext<CartridgeType>();
		}

		/// <summary>
		/// Detaches and forgets the tracked profile first, then removes the data and context
		/// handlers, leaving the context objects and their Data in place.
		/// </summary>
		public void DisposeManagedResources()
		{
			if (this._currentProcessProfileData != null)
			{
				this._currentProcessProfileData.PropertyChanged -= this.OnCurrentProcessProfileDataPropertyChanged;
				this._currentProcessProfileData = null;
			}

			this.UnsubscribeFromDataChanges();
			this.UnsubscribeFromContextChanges();
		}

		/// <summary>
		/// Initialize Order object
		/// </summary>		
		/// <param name="keepProcessProfile">Whether the new order keeps the current process profile</param>
		public void InitializeOrder(bool keepProcessProfile)
		{
			// A new order gets QC lot information when the profile service allows QC profiles, and
			// plain lot information otherwise. With keepProcessProfile true the order carries the
			// current profile, so the order handler's reference check finds them equal and leaves
			// the profile context untouched. Otherwise the order carries whatever a new Order
			// holds, and that value is copied into CurrentProcessProfile.Data.
			var order = new Order();

			if (this._wizard.ProcessProfileService.CanPerformQCProfile())
			{
				order.LotInformation = new QCLotInformationExtension();
			}
			else
			{
				order.LotInformation = new LotInformation();
			}

			if (keepProcessProfile)
			{
				order.ProcessProfile = this._currentProcessProfile.Data;
			}

			order.PhysicalPlate = this._wizard.SampleService.CreatePhysicalPlate();

			// Removing before adding keeps exactly one copy of each handler across repeated calls.
			this.UnsubscribeFromContextChanges();
			this.SubscribeToContextChanges();
			// Set last so that the freshly attached OnCurrentOrderPropertyChanged reacts to the
			// new order.
			this._currentOrder.Data = order;
		}

		/// <summary>
		/// Reset data object handle to null to avoid memory leak
		/// </summary>
		public void ResetData()
		{
			// Handlers are removed first, so the nulling below does not cascade through
			// OnCurrentProcessProfilePropertyChanged into disabling the wizard or writing back
			// into the order.
			this.DisposeManagedResources();

			// Set back value to null to avoid memory leak
			this._currentProcessProfile.Data = null;
			this._selectedCartridgeType.Data = null;
			this._selectedRunProfile.Data = null;
			this._selectedAnalysisInstructions.Data = null;
			this._selectedReportExportProfile.Data = null;
			this._currentBinaryPeakDefinitionTable.Data = null;
			this._currentOrder.Data = null;
		}
	}
}
