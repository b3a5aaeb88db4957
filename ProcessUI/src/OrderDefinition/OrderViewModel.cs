namespace Welrevia.ProcessUI.OrderDefinition
{
  using System;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Linq;
  using Unity;
  using Welrevia.Infrastructure.BaseClasses;
  using Welrevia.Infrastructure.Interfaces.CommonServices;
  using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
  using Welrevia.Infrastructure.Interfaces.Instrument;
  using Welrevia.Infrastructure.Interfaces.Profile;
  using Welrevia.Infrastructure.Interfaces.Sample;
  using Welrevia.Infrastructure.Mvvm;
  using Welrevia.ObjectModel.Models.Environment;
  using Welrevia.ObjectModel.Models.OrderData;
  using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
  using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
  using Welrevia.ObjectModel.Models.UserData;
  using Welrevia.ObjectModel.Models.Utilities;
  using Welrevia.ProcessUI.Resources;
  using Welrevia.Utility;
  using Welrevia.Utility.Collections;
  using Welrevia.Utility.Exceptions;
  using Welrevia.Utility.Internationalization;
  using Welrevia.Utility.Logging;

  /// <summary>
  /// The view model of the order definition: the process profile of the order, its plate id and lot numbers,
  /// the rows of the plate that run and the size marker positions (through a <see cref="SampleRowSelectorHelper"/>),
  /// and the detector test.
  /// </summary>
  public class OrderViewModel : ViewModelBase, IOrderViewModel
  {
    #region Fields

    private readonly SampleRowSelectorHelper m_SampleRowSelectorHelper = new SampleRowSelectorHelper();
    private readonly WelreviaObservableList<ProfileLoadInformation> m_ProcessProfiles = new WelreviaObservableList<ProfileLoadInformation>();
    private readonly WelreviaObservableList<string> m_PlateIdErrors = new WelreviaObservableList<string>();
    private WelreviaContext<Order> m_OrderContext;
    private Order m_Order;
    private RunProfile m_RunProfile;
    private ProfileLoadInformation m_SelectedProcessProfile;
    private string m_LastGeneratedPlateId;
    private bool m_IsPageValid;

    #endregion Fields

    #region Constructor

    public OrderViewModel(IOrderView view, IUnityContainer container)
      : base(container)
    {
      SelectSizeMarkerNameCommand = new WelreviaParameterCommand<string>(this, OnSelectSizeMarkerNameCommand);
      ToggleDemandedMarkerCommand = new WelreviaCommand(this, empty => m_SampleRowSelectorHelper.ToggleDemandedMarker());
      ResetDemandedMarkerCommand = new WelreviaCommand(this, empty => m_SampleRowSelectorHelper.ResetDemandedMarker());
      SetAdditionalMarkerCommand = new WelreviaCommand(this, empty => m_SampleRowSelectorHelper.SetAdditionalMarker());
      ResetAdditionalMarkerCommand = new WelreviaCommand(this, empty => m_SampleRowSelectorHelper.ResetAdditionalMarker());
      DetectorTestCommand = new WelreviaCommand(this, OnDetectorTestCommand);

      m_SampleRowSelectorHelper.SelectedRowIndexes.CollectionChanged += OnSelectedRowIndexesChanged;

      view.ViewModel = this;
      View = view;
    }

    #endregion Constructor

    #region Events

    /// <summary>
    /// Raised when <see cref="IsPageValid"/> has changed.
    /// </summary>
    public event EventHandler IsPageValidUpdated;

    #endregion Events

    #region Properties

    /// <summary>
    /// Gets the order.
    /// </summary>
    public Order Order
    {
      get { return m_Order; }
    }

    /// <summary>
    /// Gets the rows of the plate that run and the size marker positions.
    /// </summary>
    public SampleRowSelectorHelper SampleRowSelectorHelper
    {
      get { return m_SampleRowSelectorHelper; }
    }

    /// <summary>
    /// Gets the process profiles the user can choose from.
    /// </summary>
    public WelreviaObservableList<ProfileLoadInformation> ProcessProfiles
    {
      get { return m_ProcessProfiles; }
    }

    /// <summary>
    /// Gets or sets the process profile of the order; setting it loads the profile into the order, or, for the
    /// default entry, gives the order a new process profile for the inserted cartridge's type and the run mode.
    /// </summary>
    public ProfileLoadInformation SelectedProcessProfile
    {
      get
      {
        return m_SelectedProcessProfile;
      }

      set
      {
        if (m_SelectedProcessProfile == value)
          return;

        m_SelectedProcessProfile = value;
        if (m_Order != null)
        {
          try
          {
            IProcessProfileService processProfileService = ResolveService<IProcessProfileService>();
            if (value != null && value.Name == processProfileService.GetDefaultName())
            {
              Cartridge cartridge = ResolveService<IHardwareStatusController>().GetCartridgeInformation();
              m_Order.ProcessProfile = processProfileService.NewProcessProfile(cartridge == null ? null : cartridge.CartridgeType,
                ResolveService<ISessionController>().GetCurrentRunMode() == RunMode.Rna ? ProcessProfileType.Rna : ProcessProfileType.Dna);
            }
            else
              m_Order.ProcessProfile = value == null ? null : processProfileService.GetByName(value.Name, true);
          }
          catch (WelreviaException ex)
          {
            GetLogger().Log(LogCategory.Exception, ex);
            m_Order.ProcessProfile = null;
            ShowError(ex.Message);
          }
        }

        OnPropertyChanged("SelectedProcessProfile");
      }
    }

    /// <summary>
    /// Gets or sets the plate id of the order.
    /// </summary>
    public string PlateId
    {
      get
      {
        return m_Order == null || m_Order.PhysicalPlate == null ? null : m_Order.PhysicalPlate.PlateId;
      }

      set
      {
        if (m_Order != null && m_Order.PhysicalPlate != null && m_Order.PhysicalPlate.PlateId != value)
        {
          m_Order.PhysicalPlate.PlateId = value;
          OnPropertyChanged("PlateId");
          PerformFullPlateIdValidation();
        }
      }
    }

    /// <summary>
    /// Gets the errors of the plate id.
    /// </summary>
    public WelreviaObservableList<string> PlateIdErrors
    {
      get { return m_PlateIdErrors; }
    }

    /// <summary>
    /// Gets the last generated plate id.
    /// </summary>
    public string LastGeneratedPlateId
    {
      get { return m_LastGeneratedPlateId; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the order page is complete: a process profile and a valid plate id.
    /// The rows that run come from the entries of the run profile, made on the run parameters page; the run check
    /// reports an order without them.
    /// </summary>
    public bool IsPageValid
    {
      get
      {
        return m_IsPageValid;
      }

      set
      {
        if (m_IsPageValid != value)
        {
          m_IsPageValid = value;
          OnPropertyChanged("IsPageValid");
          if (IsPageValidUpdated != null)
            IsPageValidUpdated(this, EventArgs.Empty);
        }
      }
    }

    public WelreviaParameterCommand<string> SelectSizeMarkerNameCommand { get; private set; }

    public WelreviaCommand ToggleDemandedMarkerCommand { get; private set; }

    public WelreviaCommand ResetDemandedMarkerCommand { get; private set; }

    public WelreviaCommand SetAdditionalMarkerCommand { get; private set; }

    public WelreviaCommand ResetAdditionalMarkerCommand { get; private set; }

    public WelreviaCommand DetectorTestCommand { get; private set; }

    #endregion Properties

    #region Public Methods

    /// <summary>
    /// Initializes the view model with the order of the wizard.
    /// </summary>
    /// <param name="theContext">The order.</param>
    public void Initialize(WelreviaContext<Order> theContext)
    {
      WelreviaAssertion.Assert(theContext != null, "The order context is null!");

      m_OrderContext = theContext;
      m_OrderContext.PropertyChanged += OnOrderContextChanged;
      UpdatePermissionsFromSessionController();

      try
      {
        m_ProcessProfiles.AddRange(ResolveService<IProcessProfileService>().GetAllNames());
        m_SampleRowSelectorHelper.SetSizeMarkerNameSelectionContainers(ResolveService<ISizeMarkerService>().GetAllNames().Select(profile => profile.Name).ToList());
      }
      catch (WelreviaException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);
      }

      OnOrderContextChanged(null, null);
    }

    /// <summary>
    /// Checks the plate id (its format and that no result has it yet).
    /// </summary>
    public void PerformFullPlateIdValidation()
    {
      m_PlateIdErrors.Clear();
      try
      {
        m_PlateIdErrors.AddRange(ResolveService<ISampleService>().CheckPlateId(PlateId));
      }
      catch (WelreviaException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);
        m_PlateIdErrors.Add(Messages.OrderView_ErrorCheckingPlateId);
      }

      UpdateIsPageValid();
    }

    #endregion Public Methods

    #region Private Methods

    protected override Type GetViewType()
    {
      return typeof(IOrderView);
    }

    protected override void OnSessionStarted()
    {
      base.OnSessionStarted();
      UpdatePermissionsFromSessionController();
    }

    protected override void OnDisposeManagedResources()
    {
      base.OnDisposeManagedResources();
      if (m_OrderContext != null)
        m_OrderContext.PropertyChanged -= OnOrderContextChanged;
      ObserveOrder(null);
    }

    private void UpdatePermissionsFromSessionController()
    {
      ISessionController sessionController = ResolveService<ISessionController>();
      m_SampleRowSelectorHelper.IsRowSelectionAllowed = sessionController.HasBinaryPermission(PermissionObject.InstrumentActionsSelectSampleRows);
      m_SampleRowSelectorHelper.IsSetSizeMarkerPositionAllowed = sessionController.HasBinaryPermission(PermissionObject.InstrumentActionsSetSizeMarkerPosition);
      m_SampleRowSelectorHelper.IsSampleRowSelectorEnabled = true;
    }

    private void ObserveOrder(Order order)
    {
      if (m_Order != null)
        m_Order.PropertyChanged -= OnOrderPropertyChanged;

      m_Order = order;
      if (m_Order != null)
        m_Order.PropertyChanged += OnOrderPropertyChanged;

      ObserveRunProfile();
    }

    private void ObserveRunProfile()
    {
      if (m_RunProfile != null)
        m_RunProfile.RunProfileEntryList.CollectionChanged -= OnRunProfileEntriesChanged;

      m_RunProfile = m_Order != null && m_Order.ProcessProfile != null && m_Order.ProcessProfile.RunProfiles.Count > 0
        ? m_Order.ProcessProfile.RunProfiles[0]
        : null;
      if (m_RunProfile != null)
        m_RunProfile.RunProfileEntryList.CollectionChanged += OnRunProfileEntriesChanged;

      m_SampleRowSelectorHelper.Update(m_Order);
      UpdateIsPageValid();
    }

    private void UpdateIsPageValid()
    {
      IsPageValid = m_Order != null
        && m_Order.ProcessProfile != null
        && m_PlateIdErrors.Count == 0;
    }

    private void ShowError(string message)
    {
      Resolve<IErrorDialog>().ShowDialog(message);
    }

    private void OnOrderContextChanged(object sender, PropertyChangedEventArgs e)
    {
      ObserveOrder(m_OrderContext.Data);
      if (m_Order != null && m_Order.PhysicalPlate != null)
        m_LastGeneratedPlateId = m_Order.PhysicalPlate.PlateId;

      m_SelectedProcessProfile = m_Order == null || m_Order.ProcessProfile == null
        ? null
        : m_ProcessProfiles.FirstOrDefault(profile => profile.Name == m_Order.ProcessProfile.Name);
      OnPropertyChanged("Order");
      OnPropertyChanged("SelectedProcessProfile");
      OnPropertyChanged("LastGeneratedPlateId");
      OnPropertyChanged("PlateId");
      PerformFullPlateIdValidation();
    }

    private void OnOrderPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "ProcessProfile")
        ObserveRunProfile();
      else
        UpdateIsPageValid();
    }

    private void OnRunProfileEntriesChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      m_SampleRowSelectorHelper.Update(m_Order);
      UpdateIsPageValid();
    }

    private void OnSelectedRowIndexesChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      UpdateIsPageValid();
    }

    private void OnSelectSizeMarkerNameCommand(string sizeMarkerName)
    {
      m_SampleRowSelectorHelper.ToggleSizeMarkerNameForLastRightClickedSample(sizeMarkerName);
    }

    private void OnDetectorTestCommand(EmptyCommandArgument empty)
    {
      IDetectorTestViewModel detectorTest = ResolveViewModel<IDetectorTestViewModel>();
      detectorTest.Initialize();
      detectorTest.ShowDialog(StringFormatter.Format(Messages.OrderView_DetectorTest_Title_lbl, PlateId, WelreviaApplicationSettings.DataFolderPath));
    }

    #endregion Private Methods
  }
}
