namespace Welrevia.ProcessUI.SampleInformation
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using System.Windows;
  using Unity;
  using Welrevia.Infrastructure.BaseClasses;
  using Welrevia.Infrastructure.Interfaces.CommonServices;
  using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
  using Welrevia.Infrastructure.Interfaces.Sample;
  using Welrevia.Infrastructure.Mvvm;
  using Welrevia.ObjectModel.Models.OrderData;
  using Welrevia.ObjectModel.Models.SystemSettings;
  using Welrevia.ObjectModel.Models.Utilities;
  using Welrevia.ProcessUI.Resources;
  using Welrevia.Utility;
  using Welrevia.Utility.Exceptions;
  using Welrevia.Utility.Logging;

  /// <summary>
  /// The sample information page of the process profile wizard: the information text of each sample of the
  /// plate, typed in for the selected samples, pasted, or imported from a sample information XML file.
  /// </summary>
  public class SampleInformationViewModel : ViewModelBase, ISampleInformationViewModel
  {
    #region Fields

    /// <summary>
    /// The longest information text of a sample.
    /// </summary>
    public const int MaxInfoTextLength = 30;

    private readonly List<SampleCoordinatesOnPlate> _SelectedSampleCoordinates = new List<SampleCoordinatesOnPlate>();
    private WelreviaContext<Order> _OrderContext;
    private PhysicalSample _SelectedSample;
    private SampleInfo _SelectedSampleInfo;
    private SampleCoordinatesOnPlate _SelectionAnchor;
    private string _SampleInfoText = string.Empty;
    private bool _IsSampleInfoTextValid = true;
    private bool _IsActive;

    #endregion

    #region Constructor

    public SampleInformationViewModel(IUnityContainer container)
      : base(container)
    {
      ApplyChangesCommand = new WelreviaCommand(this, OnApplyChangesCommand, empty => IsSampleInfoEditable && _IsSampleInfoTextValid && _SelectedSampleCoordinates.Count > 0);
      ResetCommand = new WelreviaCommand(this, OnResetCommand, empty => IsSampleInfoEditable);
      ImportCommand = new WelreviaCommand(this, OnImportCommand, empty => IsSampleInfoEditable);
      PasteFromClipboardCommand = new WelreviaCommand(this, OnPasteFromClipboardCommand, empty => IsSampleInfoEditable);
      SampleInfoSelectedCommand = new WelreviaParameterCommand<SampleInfo>(this, OnSampleInfoSelectedCommand, info => info != null);
    }

    #endregion

    #region Properties

    public WelreviaCommand ApplyChangesCommand { get; private set; }

    public WelreviaCommand ResetCommand { get; private set; }

    public WelreviaCommand ImportCommand { get; private set; }

    public WelreviaCommand PasteFromClipboardCommand { get; private set; }

    public WelreviaParameterCommand<SampleInfo> SampleInfoSelectedCommand { get; private set; }

    /// <summary>
    /// Gets the samples of the plate, row by row.
    /// </summary>
    public List<PhysicalSample> PhysicalSamples
    {
      get
      {
        Order order = _OrderContext == null ? null : _OrderContext.Data;
        return order == null || order.PhysicalPlate == null
          ? new List<PhysicalSample>()
          : order.PhysicalPlate.PhysicalRows.SelectMany(row => row.PhysicalSamples).ToList();
      }
    }

    /// <summary>
    /// Gets the coordinates of the selected samples.
    /// </summary>
    public List<SampleCoordinatesOnPlate> SelectedSampleCoordinates
    {
      get { return _SelectedSampleCoordinates; }
    }

    public PhysicalSample SelectedSample
    {
      get
      {
        return _SelectedSample;
      }

      set
      {
        if (_SelectedSample != value)
        {
          _SelectedSample = value;
          OnPropertyChanged("SelectedSample");
        }
      }
    }

    public SampleInfo SelectedSampleInfo
    {
      get { return _SelectedSampleInfo; }
    }

    /// <summary>
    /// Gets or sets the information text that <see cref="ApplyChangesCommand"/> gives the selected samples.
    /// </summary>
    public string SampleInfoText
    {
      get
      {
        return _SampleInfoText;
      }

      set
      {
        if (_SampleInfoText != value)
        {
          _SampleInfoText = value ?? string.Empty;
          VerifyTextSampleInfo(_SampleInfoText);
          OnPropertyChanged("SampleInfoText");
        }
      }
    }

    public bool IsSampleInfoTextValid
    {
      get { return _IsSampleInfoTextValid; }
    }

    /// <summary>
    /// Gets a value indicating whether the user may give the samples their information (setting of the order).
    /// </summary>
    public bool IsSampleInfoEditable
    {
      get
      {
        Settings settings = ResolveService<ISystemSettingsService>().GetSettings();
        return settings != null && settings.SettingsOrder != null && settings.SettingsOrder.CanUserProvideSampleInformation;
      }
    }

    public bool IsActive
    {
      get
      {
        return _IsActive;
      }

      set
      {
        if (_IsActive != value)
        {
          _IsActive = value;
          OnPropertyChanged("IsActive");
          OnPropertyChanged("PhysicalSamples");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether the page can be entered: the order has a process profile.
    /// </summary>
    public bool IsEnabled
    {
      get { return _OrderContext != null && _OrderContext.Data != null && _OrderContext.Data.ProcessProfile != null; }
    }

    /// <summary>
    /// Gets a value indicating whether the page is shown: the user may provide sample information.
    /// </summary>
    public bool IsVisible
    {
      get { return IsSampleInfoEditable; }
    }

    /// <summary>
    /// Gets a value indicating whether no information text is too long.
    /// </summary>
    public bool IsPageValid
    {
      get { return PhysicalSamples.All(sample => sample.IsSampleInfoTextValid); }
    }

    #endregion

    #region Methods

    public void Initialize(WelreviaContext<Order> theContext)
    {
      WelreviaAssertion.Assert(theContext != null, "The order context is null!");
      _OrderContext = theContext;
      _OrderContext.PropertyChanged += OnOrderContextChanged;
    }

    /// <summary>
    /// Cuts the information texts of the samples of the order to their longest length.
    /// </summary>
    /// <param name="order">The order.</param>
    public void CutTooLongSampleInfoText(Order order)
    {
      foreach (PhysicalSample sample in order.PhysicalPlate.PhysicalRows.SelectMany(row => row.PhysicalSamples))
      {
        if (sample.SampleInfo != null && sample.SampleInfo.InfoText != null && sample.SampleInfo.InfoText.Length > MaxInfoTextLength)
        {
          sample.SampleInfo.InfoText = sample.SampleInfo.InfoText.Substring(0, MaxInfoTextLength);
          sample.IsSampleInfoTextValid = true;
        }
      }

      OnPropertyChanged("IsPageValid");
    }

    /// <summary>
    /// Checks the length of a typed information text.
    /// </summary>
    /// <param name="text">The text.</param>
    public void VerifyTextSampleInfo(string text)
    {
      _IsSampleInfoTextValid = text == null || text.Length <= MaxInfoTextLength;
      OnPropertyChanged("IsSampleInfoTextValid");
      ApplyChangesCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Adds a sample to the selection.
    /// </summary>
    /// <param name="coordinates">The sample.</param>
    public void AddSampleToSelection(SampleCoordinatesOnPlate coordinates)
    {
      if (!_SelectedSampleCoordinates.Any(selected => SameSample(selected, coordinates)))
        _SelectedSampleCoordinates.Add(coordinates);
      _SelectionAnchor = coordinates;
      OnSelectionChanged();
    }

    /// <summary>
    /// Selects the samples from the first selected one to this one, row by row.
    /// </summary>
    /// <param name="coordinates">The last sample of the selection.</param>
    public void SetLastSampleInSelection(SampleCoordinatesOnPlate coordinates)
    {
      SampleCoordinatesOnPlate anchor = _SelectionAnchor ?? coordinates;
      int first = Math.Min(Index(anchor), Index(coordinates));
      int last = Math.Max(Index(anchor), Index(coordinates));
      _SelectedSampleCoordinates.Clear();
      _SelectedSampleCoordinates.AddRange(PhysicalSamples
        .Where(sample => Index(sample.RowId, sample.ColumnId) >= first && Index(sample.RowId, sample.ColumnId) <= last)
        .Select(sample => new SampleCoordinatesOnPlate { Row = sample.RowId, Column = sample.ColumnId }));
      _SelectionAnchor = anchor;
      OnSelectionChanged();
    }

    protected override Type GetViewType()
    {
      return typeof(ISampleInformationView);
    }

    protected override void ReevaluateCommandsCanExecute()
    {
      base.ReevaluateCommandsCanExecute();
      ApplyChangesCommand.RaiseCanExecuteChanged();
      ResetCommand.RaiseCanExecuteChanged();
      ImportCommand.RaiseCanExecuteChanged();
      PasteFromClipboardCommand.RaiseCanExecuteChanged();
    }

    private static int Index(SampleCoordinatesOnPlate coordinates)
    {
      return Index(coordinates.Row, coordinates.Column);
    }

    private static int Index(RowId row, ColumnId column)
    {
      return ((int)row * Enum.GetValues(typeof(ColumnId)).Length) + (int)column;
    }

    private static bool SameSample(SampleCoordinatesOnPlate first, SampleCoordinatesOnPlate second)
    {
      return first.Row == second.Row && first.Column == second.Column;
    }

    private void SetInfoText(PhysicalSample sample, string text)
    {
      SampleInfo info = sample.SampleInfo ?? new SampleInfo();
      info.InfoText = text;
      sample.SampleInfo = info;
      sample.IsSampleInfoTextValid = text.Length <= MaxInfoTextLength;
    }

    private void OnSelectionChanged()
    {
      OnPropertyChanged("SelectedSampleCoordinates");
      ApplyChangesCommand.RaiseCanExecuteChanged();
    }

    private void OnPagePropertiesChanged()
    {
      OnPropertyChanged("PhysicalSamples");
      OnPropertyChanged("IsPageValid");
    }

    private void OnOrderContextChanged(object sender, PropertyChangedEventArgs e)
    {
      _SelectedSampleCoordinates.Clear();
      _SelectionAnchor = null;
      _SelectedSample = null;
      _SelectedSampleInfo = null;
      OnPropertyChanged("SelectedSample");
      OnPropertyChanged("SelectedSampleInfo");
      OnPropertyChanged("IsEnabled");
      OnPagePropertiesChanged();
    }

    private void OnSampleInfoSelectedCommand(SampleInfo info)
    {
      _SelectedSampleInfo = info;
      SampleInfoText = info.InfoText;
      OnPropertyChanged("SelectedSampleInfo");
    }

    private void OnApplyChangesCommand(EmptyCommandArgument empty)
    {
      foreach (PhysicalSample sample in PhysicalSamples.Where(sample => _SelectedSampleCoordinates.Any(selected => selected.Row == sample.RowId && selected.Column == sample.ColumnId)))
        SetInfoText(sample, _SampleInfoText);
      OnPagePropertiesChanged();
    }

    private void OnResetCommand(EmptyCommandArgument empty)
    {
      foreach (PhysicalSample sample in PhysicalSamples)
        SetInfoText(sample, string.Empty);
      GetLogger().Log(LogLevel.Information, LogCategory.Ivd, LogMessages.ProcessEnvironment_SampleInfo_IVD_Reset);
      SampleInfoText = string.Empty;
      OnPagePropertiesChanged();
    }

    private void OnPasteFromClipboardCommand(EmptyCommandArgument empty)
    {
      string[] lines = ReadClipboardText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
      List<PhysicalSample> samples = PhysicalSamples;
      int start = _SelectionAnchor == null ? 0 : samples.FindIndex(sample => sample.RowId == _SelectionAnchor.Row && sample.ColumnId == _SelectionAnchor.Column);
      for (int i = 0; i < lines.Length && start + i < samples.Count; i++)
        SetInfoText(samples[start + i], lines[i].Trim());
      OnPagePropertiesChanged();
    }

    private void OnImportCommand(EmptyCommandArgument empty)
    {
      string path = ChooseImportFile();
      if (string.IsNullOrEmpty(path))
        return;

      Order order = _OrderContext.Data;
      try
      {
        order.PhysicalPlate = ResolveService<ISampleService>().ImportSampleInfoXml(Path.GetFileName(path), Path.GetDirectoryName(path), order.PhysicalPlate, false);
        CutTooLongSampleInfoText(order);
      }
      catch (WelreviaException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);
        ShowError(Messages.SampleInformation_ErrorDuringImport);
      }

      OnPagePropertiesChanged();
    }

    private string ReadClipboardText()
    {
      return Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
    }

    private string ChooseImportFile()
    {
      IFileOrDirectoryChooseDialog dialog = Resolve<IFileOrDirectoryChooseDialog>();
      string directory = ResolveService<ISystemSettingsService>().GetDirectoryPath(Settings.SampleInfoImport);
      return dialog.ShowDialog(directory, new List<string> { "*.xml" }, "*.xml", DirectoryFilterChoice.NoDirectoryFilterInFilterList) == MessageBoxResult.OK
        ? dialog.PathToItemToImport
        : null;
    }

    private void ShowError(string message)
    {
      Resolve<IErrorDialog>().ShowDialog(message);
    }

    #endregion
  }
}
