/*
 * Runs a detector test as a modal dialog and shows its per-channel results. ShowDialog sets the
 * title, marks the test running, subscribes to the end, abort-end and maintenance-error events,
 * starts the test through the lazily resolved test service, and then shows the view. When the end
 * event carries data, the result is wrapped in a system test record and saved, then turned into a
 * DataTable with one column per channel and one row per count index. Any of the three events
 * unsubscribes all handlers and clears the running flag. Closing aborts a test that is still
 * running before cancelling the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Input;
using Microsoft.Practices.Composite.Events;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events.Maintenance;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models;
using Welrevia.ObjectModel.Models.ResultData.QCResultData;
using Welrevia.ObjectModel.Models.SystemCheck;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;

namespace Welrevia.ProcessUI.OrderDefinition
{
  public class DetectorTestViewModel :
      ModalDialogViewModelBase, IDetectorTestViewModel
  {
    #region Private Fields

    /// <summary>
    /// Only used to subscribe and unsubscribe the test events; disposal skips unsubscribing when
    /// this is null.
    /// </summary>
    private IEventAggregator _eventAggregator;

    private ITestService _testService;

    private WelreviaCommand _closeCommand;

    private string _title;

    private string _output;

    /// <summary>
    /// Read by the close command to decide whether the service must be asked to abort.
    /// </summary>
    private bool _mIsRunning;

    /// <summary>
    /// These tokens are set by RegisterEventCallbacks and let UnregisterEventCallbacks remove
    /// exactly those subscriptions; each ShowDialog call overwrites them.
    /// </summary>
    private SubscriptionToken _detectorTestEndToken;

    private SubscriptionToken _detectorTestAbortToken;

    private SubscriptionToken _detectorTestErrorToken;

    private DataTable _resultDataTable;

    private bool _isTestMode;

    #endregion Private Fields

    #region Constructor

    /// <summary>
    /// Commands are created before the view receives this view model, so CloseCommand is already
    /// non-null when the view reads it; nothing is subscribed until ShowDialog.
    /// </summary>
    public DetectorTestViewModel(IDetectorTestView view, IUnityContainer container, IEventAggregator eventAggregator)
      : base(container)
    {
      CreateLocalCommands();

      view.ViewModel = this;
      View = view;

      _eventAggregator = eventAggregator;
    }
    #endregion Constructor

    #region Properties

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        if (_title != value)
        {
          _title = value;
          OnPropertyChanged("Title");
        }
      }
    }

    public string Output
    {
      get
      {
        return _output;
      }
      set
      {
        if (_output != value)
        {
          _output = value;
          OnPropertyChanged("Output");
        }
      }
    }

    /// <summary>
    /// Indicates if command is still running
    /// </summary>
    public bool IsTestRunning
    {
      get { return _mIsRunning; }
      set
      {
        if (_mIsRunning == value) return;

        _mIsRunning = value;
        OnPropertyChanged("IsTestRunning");
      }
    }

    /// <summary>
    /// IsTestMode - For unit testing
    /// </summary>
    public bool IsTestMode
    {
      get
      {
        return _isTestMode;
      }
      set
      {
        // Raises no change notification; only Show and Close read it, to skip touching the real
        // view.
        if (_isTestMode == value)
          return;

        _isTestMode = value;
      }
    }

    public ICommand CloseCommand
    {
      get { return _closeCommand; }
    }

    /// <summary>
    /// Resolved on the first access and cached for later calls.
    /// </summary>
    private ITestService TestService
    {
      get
      {
        if (_testService == null)
          _testService = ResolveService<ITestService>();

        return _testService;
      }
    }

    public DataTable ResultTable
    {
      get
      {
        return _resultDataTable;
      }

      // Compared by reference, so each newly built table raises ResultTable even if its contents
      // match the old one.
      private set
      {
        if (_resultDataTable == value)
          return;

        _resultDataTable = value;
        OnPropertyChanged("ResultTable");
      }
    }

    #endregion Properties

    #region Public Methods

    public void ShowDialog(string theTitle)
    {
      if (Globals.TestRunningMode)
        return;

      Title = theTitle;

      try
      {
        // The flag is set and the handlers are registered before the test starts, so an end, abort
        // or error event published once DetectorTest begins is not missed.
        IsTestRunning = true;

        RegisterEventCallbacks();
        TestService.DetectorTest();

        // The view is shown only after the test has started; if starting throws, the catch blocks
        // close the dialog instead.
        Show();
      }
      catch (WelreviaUserException ex)
      {
        // A user exception shows its own message, while any other WelreviaException shows a
        // generic localized text.
        GetLogger().Log(LogCategory.Exception, ex);

        IsTestRunning = false;
        Close();

        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        errorDialog.ShowDialog(ex.Message);
      }
      catch (WelreviaException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);

        IsTestRunning = false;
        Close();

        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        string msg = StringFormatter.Format(Messages.OrderView_ErrorWhileExecutingDetectorTest);
        errorDialog.ShowDialog(msg);
      }
    }

    protected override void OnDisposeManagedResources()
    {
      base.OnDisposeManagedResources();
      // Removes the subscriptions when the dialog is disposed, so the aggregator stops calling
      // back into this instance.
      if (_eventAggregator != null)
        UnregisterEventCallbacks();
    }

    #endregion Public Methods

    #region Private Methods


    private void CreateLocalCommands()
    {
      _closeCommand =
        new WelreviaCommand(this, OnCloseCommand);
    }

    private void OnCloseCommand(EmptyCommandArgument empty)
    {
      if (Globals.TestRunningMode)
        return;

      try
      {
        // Abort is requested only while the test runs; once an event has cleared the flag, closing
        // just cancels.
        if (IsTestRunning)
          TestService.AbortExecution();
      }
      catch (WelreviaUserException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);
        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        errorDialog.ShowDialog(ex.Message);
      }
      catch (WelreviaException ex)
      {
        GetLogger().Log(LogCategory.Exception, ex);
        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        string msg = StringFormatter.Format(Messages.OrderView_ErrorWhileTerminatingDetectorTest);
        errorDialog.ShowDialog(msg);
      }
      finally
      {
        // Runs even when the abort fails, so the dialog is always cancelled and the flag is always
        // cleared.
        IsTestRunning = false;
        CancelCommand.Execute(null);
      }
    }

    public void Initialize()
    {
      ResolveDependencies();
    }

    private void ResolveDependencies()
    {
    }

    private void OnDetectorTestEnd(DetectorTestEndEventArgument eventArgs)
    {
      if (Globals.TestRunningMode)
        return;

      // Unsubscribing first makes each ShowDialog call listen for only a single outcome: whichever
      // of the three events arrives first ends listening.
      UnregisterEventCallbacks();

      IsTestRunning = false;

      // Without result data nothing is saved and ResultTable keeps its previous value.
      if (eventArgs == null || eventArgs.Result== null || eventArgs.Result.CartridgeDependentCurrent == null)
        return; // Just bail out

      DetectorTest detectorTest = new DetectorTest();
      detectorTest.AcquiredData = eventArgs.Result;

      SystemTest systemTest = new SystemTest();
      systemTest.DetectorTest = detectorTest;

      // A failed save is logged and reported, but the result table is still built afterwards.
      try
      {
        TestService.SaveSystemTestLog(systemTest);
      }
      catch (WelreviaUserException ex)
      {
        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        errorDialog.ShowDialog(ex.Message);
        Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception,ex);
      }
      catch (WelreviaException ex)
      {
        IErrorDialog errorDialog = Resolve<IErrorDialog>();
        errorDialog.ShowDialog(Messages.DetectorTest_FailedSave);
        Resolve<IWelreviaLoggerFacade>().Log(LogCategory.Exception, ex);
      }

      ResultTable = CreateResultTable(eventArgs.Result.ResultPerChannel);
    }

    private void OnDetectorTestAbort(EmptyEventArgument args)
    {
      UnregisterEventCallbacks();

      IsTestRunning = false;
    }

    private void OnDetectorTestError(MaintenanceErrorEventArgument args)
    {
      UnregisterEventCallbacks();

      IsTestRunning = false;
    }

    private void RegisterEventCallbacks()
    {
      _detectorTestEndToken =
          _eventAggregator.GetEvent<DetectorTestEndEvent>().Subscribe(OnDetectorTestEnd);
      _detectorTestAbortToken =
          _eventAggregator.GetEvent<AbortExecutionEndEvent>().Subscribe(OnDetectorTestAbort);
      _detectorTestErrorToken =
          _eventAggregator.GetEvent<MaintenanceErrorEvent>().Subscribe(OnDetectorTestError);
    }

    private void UnregisterEventCallbacks()
    {
      _eventAggregator.GetEvent<DetectorTestEndEvent>().Unsubscribe(_detectorTestEndToken);
      _eventAggregator.GetEvent<AbortExecutionEndEvent>().Unsubscribe(_detectorTestAbortToken);
      _eventAggregator.GetEvent<MaintenanceErrorEvent>().Unsubscribe(_detectorTestErrorToken);
    }

    /// <summary>
    /// Builds one column per channel and as many rows as the longest count list, filling shorter
    /// channels with empty strings. For example, channel A with counts 5, 7, 9 and channel B with
    /// count 4 give two columns and three rows; B's second and third cells are empty.
    /// </summary>
    private DataTable CreateResultTable(List<DetectorTestChannelResult> channelResults)
    {
      DataTable resultDataTable = new DataTable();
      // Use invariant because the result is always in English
      resultDataTable.Locale = CultureInfo.InvariantCulture;

      for (int i = 0; i < channelResults.Count; i++)
      {
        // Column names come from the translated channel IDs, so two channels that translate to the
        // same name make Columns.Add throw.
        string columnName = ColumnIdToChannelNameTranslator.Translate(channelResults[i].ChannelId);
        DataColumn column = new DataColumn(columnName, typeof(object));
        // Column ordinal as caption for cell selection
        column.Caption = i.ToString(CultureInfo.InvariantCulture);
        resultDataTable.Columns.Add(column);
      }

      // The row count is the length of the longest DetectorCounts list; with no channels it stays
      // zero and the table is empty.
      int count = 0;
      foreach (var channelResult in channelResults)
        if (channelResult.DetectorCounts.Count > count)
          count = channelResult.DetectorCounts.Count;

      for (int i = 0; i < count; i++)
      {
        DataRow row = resultDataTable.NewRow();
        // Cells are filled by ordinal after the row is added; ordinal order matches channel order
        // because the columns were created in the same loop order.
        resultDataTable.Rows.Add(row);

        int column = 0;
        foreach (var channelResult in channelResults)
        {
          string columnValue = String.Empty;
          if (i < channelResult.DetectorCounts.Count)
            columnValue = channelResult.DetectorCounts[i].ToString(CultureInfo.InvariantCulture);
          row[column] = columnValue;
          column++;
        }
      }

      return resultDataTable;
    }

    private void Show()
    {
      // In test mode the view is neither shown nor closed.
      if (IsTestMode)
        return;

      ShowView();
    }

    private void Close()
    {
      if (IsTestMode)
        return;

      CloseView();
    }
    #endregion Private Methods
  }
}
