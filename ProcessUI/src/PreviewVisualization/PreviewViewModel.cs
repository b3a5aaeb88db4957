/*
 * Backs a preview view that shows a data context in a chosen mode and tracks whether a process is
 * running. The constructor links view and view model, but Initialize must be called afterwards to
 * subscribe to process events and set PreviewDataContext and PreviewViewMode. Start, finish, abort
 * and error events switch IsProcessRunning, which also announces the derived IsProcessFinished.
 * The stop and accept commands are fetched from a shared process command container on every
 * access. A separate event argument class carries the result of a plate definition detail edit.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Commands;
using Welrevia.Infrastructure.Events.Process;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
using Welrevia.Utility;

namespace Welrevia.ProcessUI.PreviewVisualization
{
  public class PreviewViewModel : ViewModelBase, IPreviewViewModel
  {
    private IPreviewDataContext _PreviewDataContext;
    private PreviewViewMode _PreviewViewMode;
    private bool _IsProcessRunning;

    /// <summary>
    /// The view gets a back-reference to this view model before this view model stores the view in
    /// View.
    /// </summary>
    public PreviewViewModel(IPreviewView view, IUnityContainer container)
      : base(container)
    {
      // Create Commands
      this.CreateLocalCommands();

      // Link Viewmodel to View
      view.ViewModel = this;
      this.View = view;
    }

    public IPreviewDataContext PreviewDataContext
    {
      get
      {
        return _PreviewDataContext;
      }
      private set
      {
        // Assigning the same reference again raises no change notification.
        if (_PreviewDataContext != value)
        {
          _PreviewDataContext = value;
          OnPropertyChanged("PreviewDataContext");
        }
      }
    }

    /// <summary>
    /// Command to Stop the current Process
    /// </summary>
    public WelreviaCompositeCommand StopProcessCommand
    {
      get
      {
        // Resolved on each get, so the command returned is whatever the container holds at that
        // moment.
        var commandsContainer = this.ResolveCommandContainer<IWelreviaProcessCommands>();
        return commandsContainer.StopProcess;
      }
    }

    /// <summary>
    /// Command to accept the current Process Result
    /// </summary>
    public WelreviaCompositeCommand AcceptProcessResultsCommand
    {
      get
      {
        var commandsContainer = this.ResolveCommandContainer<IWelreviaProcessCommands>();
        return commandsContainer.AcceptProcessResults;
      }
    }

    public bool IsProcessRunning
    {
      get
      {
        return _IsProcessRunning;
      }
      private set
      {
        if (_IsProcessRunning != value)
        {
          _IsProcessRunning = value;
          OnPropertyChanged("IsProcessRunning");
          // IsProcessFinished has no field of its own, so its change has to be announced here
          // whenever IsProcessRunning flips.
          OnPropertyChanged("IsProcessFinished");
        }
      }
    }

    public bool IsProcessFinished
    {
      get { return !IsProcessRunning; }
    }

    public PreviewViewMode PreviewViewMode
    {
      get { return _PreviewViewMode; }
      private set
      {
        if (_PreviewViewMode != value)
        {
          _PreviewViewMode = value;
          OnPropertyChanged("PreviewViewMode");
        }
      }
    }

    protected override void OnSessionStarted()
    {
      base.OnSessionStarted();

      // A new session accepts the previous results automatically, but only while the preview is
      // visible; a hidden preview leaves them alone.
      if (IsViewVisible)
        AcceptProcessResultsCommand.Execute(EmptyCommandArgument.Empty);
    }

    private void CreateLocalCommands()
    {
    }

    public void Initialize(IPreviewDataContext newPreviewDataContext, PreviewViewMode newPreviewViewMode)
    {
      // The constructor does not call Initialize; until it runs, PreviewDataContext stays null and
      // process events do not change IsProcessRunning.
      ResolveDependencies();

      // Register EventHandlers
      this.RegisterEventHandlers();

      // Update ViewModel properties
      this.PreviewDataContext = newPreviewDataContext;
      this.PreviewViewMode = newPreviewViewMode;
    }

    private void RegisterEventHandlers()
    {
      IEventAggregator eventAggregator = this.ResolveEventAggregator();
      // Start sets the running flag, and finish, abort and error each clear it, so any of the
      // three ends the running state.
      eventAggregator.GetEvent<ProcessStartedEvent>().Subscribe((EmptyEventArgument arg) => IsProcessRunning = true);
      eventAggregator.GetEvent<ProcessFinishedEvent>().Subscribe((ProcessFinishedEventArgument arg) => IsProcessRunning = false);
      eventAggregator.GetEvent<ProcessAbortedEvent>().Subscribe((ProcessAbortedEventArgument arg) => IsProcessRunning = false);
      eventAggregator.GetEvent<ProcessErrorEvent>().Subscribe((ProcessErrorEventArgument arg) => IsProcessRunning = false);
    }

    public void SetDisplayName(string displayName)
    {
      this.DisplayName = displayName;
    }

    private void ResolveDependencies()
    {
    }
  }
}

namespace Welrevia.ProcessUI.PlateDefinition
{
  #region EventArguments
  /// <summary>
  /// Mutable holder sent with an edit-finished event; FinishResult is assigned after construction
  /// because the constructor takes nothing.
  /// </summary>
  public class PlateDefinitionDetailEditFinishedEventArgument
  {
    private PlateDefinitionDetailEditFinishedResult _FinishResult;

    public PlateDefinitionDetailEditFinishedEventArgument()
    { }

    public PlateDefinitionDetailEditFinishedResult FinishResult
    {
      get { return _FinishResult; }
      set { _FinishResult = value; }
    }
  }
  #endregion
}
