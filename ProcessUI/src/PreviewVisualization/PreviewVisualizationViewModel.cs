/*
 * Backs a preview screen with two child views, a gel image and an electropherogram, both fed from
 * the samples and viewport this class exposes. Between session start and end it listens to process
 * started, finished, aborted and error events. While a process runs it also listens to run-level
 * events. Those events set the run counts and the estimated total and remaining time, and move the
 * viewport as each run starts. During a run profile the user can adjust the separation time. The
 * adjustment is sent to the process controller, and the time change it returns is added to the
 * estimates.
 */
namespace Welrevia.ProcessUI.PreviewVisualization
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using Microsoft.Practices.Composite.Events;
	using Unity;
	using Welrevia.Controls;
	using Welrevia.Infrastructure;
	using Welrevia.Infrastructure.Constants;
	using Welrevia.Infrastructure.Events.Process;
	using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
	using Welrevia.Infrastructure.Interfaces.Process;
	using Welrevia.Infrastructure.BaseClasses;
	using IViewModel = Welrevia.Infrastructure.Interfaces.IViewModel;
	using Welrevia.ObjectModel.Models.Utilities;
	using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
	using Welrevia.ProcessUI.Resources;
	using Welrevia.Utility;
	using Welrevia.Utility.Collections;
	using Welrevia.Utility.Exceptions;
	using Welrevia.Utility.Internationalization;
	using IRegionManager = Microsoft.Practices.Composite.Regions.IRegionManager;

	/// <summary>
	/// View model for the prev visualization view
	/// </summary>
	public class PreviewVisualizationViewModel : InstrumentDataViewModelBase, IPreviewVisualizationViewModel, IPreviewDataContext
	{
		/// <summary>
		/// Lower bound of the separation time adjustment
		/// </summary>
		public const int MinSeparationTimeAdjustment = -120;

		/// <summary>
		/// Upper bound of the separation time adjustment
		/// </summary>
		public const int MaxSeparationTimeAdjustment = 120;

	    /// <summary>
	    /// User-set offset to the separation time. Both the viewport calculation and the process
	    /// controller get it cast to int, so any fraction is truncated toward zero.
	    /// </summary>
	    private double _separationTimeAdjustment;
		private IPreviewViewModel _gelImageViewModel;
		private IPreviewViewModel _electropherogramViewModel;
		private bool _canExecuteSeparationTimeAdjustment;
	    /// <summary>
	    /// Separation time of the current run, taken from the run started event and read through
	    /// SeparationTimeStart.
	    /// </summary>
	    private int _separationTime;
		
		/// <summary>
		/// Initializes a new instance of the PreviewVisualizationViewModel class.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="container">The container.</param>
		public PreviewVisualizationViewModel(IPreviewVisualizationView view, IUnityContainer container) : base(container)
		{
			CreateLocalCommands();

			DisplayName = Labels.PreviewVisualizationViewModel_DisplayName;
			view.ViewModel = this;

			View = view;
		}

		/// <summary>
		/// Becomes true when a run profile starts and false again in CleanupAfterProcess. It raises
		/// a change notification only when the value really changes.
		/// </summary>
		public bool CanExecuteSeparationTimeAdjustment 
		{
			get { return _canExecuteSeparationTimeAdjustment; }
			private set
			{
				if(_canExecuteSeparationTimeAdjustment != value)
				{
					_canExecuteSeparationTimeAdjustment = value;
					OnPropertyChanged("CanExecuteSeparationTimeAdjustment");
				}
			} 
		}

		/// <summary>
		/// Wraps _separationTime; ApplySeparationTimeAdjustment reads the field directly, so both
		/// paths see the same value.
		/// </summary>
		private int SeparationTimeStart
		{
			get { return _separationTime; }
			set { _separationTime = value; }
		}

	    /// <summary>
		/// Gets or sets the separation time adjustment.
		/// </summary>
		/// <value>The separation time adjustment.</value>
		public double SeparationTimeAdjustment
		{
			get
			{
				return _separationTimeAdjustment;
			}

			set
			{
				if(_separationTimeAdjustment != value)
				{
					_separationTimeAdjustment = value;
					OnPropertyChanged("SeparationTimeAdjustment");
				}
			}
		}

		/// <summary>
		/// Subscribing here and again in Initialize is harmless, because
		/// SubscribeProcessEventHandlers skips handlers that are already registered.
		/// </summary>
		protected override void OnSessionStarted()
		{
            base.OnSessionStarted();
            ClearDataStructures();
			SubscribeProcessEventHandlers();
		}

		/// <summary>
		/// Removes only the process-level handlers; the run-level ones are removed in
		/// CleanupAfterProcess when a process ends.
		/// </summary>
		protected override void OnSessionEnding()
		{
			UnsubscribeProcessEventHandlers();
		}

        private void OnRunStartedEvent(RunStartedEventArgument args)
        {
            // Counts up from the 0 that OnRunProfileStart sets, against RunsTotal.
            RunsPerformed++;

            ClearDataStructures();

            // With no current row the data stays cleared and visualization updates are not started
            // for this run.
            if(args.CurrentRunRow != null)
            {
                var translator = new EnumTranslator<RowId>();
                string rowName = translator.Translate(args.CurrentRunRow.RowId).Translation;

                var samples = args.CurrentRunRow.RunSamples;
                InitializeDataStructuresForRun(samples, rowName, true);
                // Stored after the data is initialized so the viewport below uses this run's time.
                // Example: separation time 300 and adjustment -20.5 give (int)-20.5 = -20, so the
                // viewport is calculated for 280.
                _separationTime = args.SeparationTime;

                CurrentViewport = CalculateViewport(CurrentViewport, SeparationTimeStart + (int)SeparationTimeAdjustment);
                StartVisualizationUpdates();
            }
        }

	    private bool _hasExtraTimeBeenConsidered;

        /// <summary>
        /// Only the first action of a process sets the total; every action sets the remaining time.
        /// OnProcessStarted and CleanupAfterProcess reset the flag.
        /// </summary>
        private void OnRunProfileActionStarted(RunProfileActionStartedEventArgument args)
        {
            if(!_hasExtraTimeBeenConsidered)
            {
                // treat the first expected duration as the total duration 
                EstimatedTimeTotal = TimeSpan.FromSeconds(args.Duration);
                _hasExtraTimeBeenConsidered = true;
            }
        
            EstimatedTimeRemaining = TimeSpan.FromSeconds(args.Duration);
        }

		private void CreateLocalCommands()
		{
		}

		/// <summary>
		/// Initialize the view model by subscribing to necessary commands and events, and instantiating
		/// the necessary dependency and initialize the subview models that drives individual regions
		/// </summary>
		public override void Initialize()
		{
            base.Initialize();

			SubscribeProcessEventHandlers();
			ResolveDependencies();
			
			// Each child view model gets this instance as its data context and a different view
			// mode, which is what separates the two.
			_gelImageViewModel.SetDisplayName(Labels.PreviewVisualization_GelImageTabItemLabel);
			_gelImageViewModel.Initialize(this, PreviewViewMode.GelImageOverview);

			_electropherogramViewModel.SetDisplayName(Labels.PreviewVisualization_ElectropherogramTabItemLabel);
			_electropherogramViewModel.Initialize(this, PreviewViewMode.ElectropherogramSuperposition);

		    IRegionManager regionManager = ResolveRegionManager();
			// Both child views go into the same tab region, the gel image first.
			regionManager.Regions[RegionNames.PreviewVisualizationTabRegion].Add(_gelImageViewModel.View);
			regionManager.Regions[RegionNames.PreviewVisualizationTabRegion].Add(_electropherogramViewModel.View);
        }

		/// <summary>
		/// Applies the separation time adjustment.
		/// </summary>
		public void ApplySeparationTimeAdjustment()
		{
			if(CanExecuteSeparationTimeAdjustment)
			{
				// Keeps the adjusted time from going below zero. Example: separation time 60 and
				// adjustment -90 give -30, so the adjustment becomes -60 and the adjusted time is
				// 0.
				if(_separationTime + (int)SeparationTimeAdjustment < 0)
				{
					SeparationTimeAdjustment = -_separationTime;
				}

				WelreviaAssertion.Assert( SeparationTimeAdjustment <= MaxSeparationTimeAdjustment );
                WelreviaAssertion.Assert(SeparationTimeAdjustment >= MinSeparationTimeAdjustment);
				
				// The controller returns a time difference, which is added as seconds to both the
				// total and the remaining estimate.
				int difference = Resolve<IProcessController>().AdjustSeparationTime((int)SeparationTimeAdjustment);
				EstimatedTimeTotal += TimeSpan.FromSeconds(difference);
				EstimatedTimeRemaining += TimeSpan.FromSeconds(difference);                                                          

                // Moves the viewport to the adjusted separation time, the same way a run start
                // does.
                CurrentViewport = CalculateViewport(CurrentViewport, SeparationTimeStart + (int)SeparationTimeAdjustment);
			}
		}

		/// <summary>
		/// Cleans up after the process has ended.
		/// </summary>
		private void CleanupAfterProcess()
		{
			// Resets the per-process state and removes the run-level handlers that
			// OnProcessStarted added, so the next process starts fresh.
			_hasExtraTimeBeenConsidered = false;
            SeparationTimeAdjustment = 0;
			CanExecuteSeparationTimeAdjustment = false;
			StopVisualizationUpdates();
			StopAndResetRemainingTimeUpdateTimer();

			ResolveEventAggregator().GetEvent<RunStartedEvent>().Unsubscribe(OnRunStartedEvent);
			ResolveEventAggregator().GetEvent<RunProfileStartEvent>().Unsubscribe(OnRunProfileStart);
			ResolveEventAggregator().GetEvent<RunProfileActionStartedEvent>().Unsubscribe(OnRunProfileActionStarted);
		}

		private void OnProcessStarted(EmptyEventArgument arg)
		{
		    _hasExtraTimeBeenConsidered = false;
            SeparationTimeAdjustment = 0;

			// start listening to the runstarted event
			ResolveEventAggregator().GetEvent<RunStartedEvent>().Subscribe(OnRunStartedEvent);
			// Run-level handlers are attached only while a process is active.
			ResolveEventAggregator().GetEvent<RunProfileStartEvent>().Subscribe(OnRunProfileStart);
			ResolveEventAggregator().GetEvent<RunProfileActionStartedEvent>().Subscribe(OnRunProfileActionStarted);

			// Remaining time stays zero until the first profile action reports its duration.
			StartRemainingTimeUpdateTimer();
			EstimatedTimeRemaining = TimeSpan.Zero;
		}

		private void OnProcessFinished(ProcessFinishedEventArgument arg)
		{
			// Set to one tick, the smallest nonzero TimeSpan, just before CleanupAfterProcess
			// stops and resets the remaining-time timer.
			EstimatedTimeRemaining = TimeSpan.FromTicks(1);

			CleanupAfterProcess();

			// display finished message
            if(IsViewVisible)
            Resolve<IConfirmationDialog>().ShowDialog(Welrevia.Controls.Resources.Labels.ProcessCompleted, Messages.ProcessCompletedSuccesfully, MessageBoxButton.OK);
		}

		/// <summary>
		/// Unlike a finished process, an abort also clears the sample data and shows no dialog.
		/// </summary>
		private void OnProcessAborted(ProcessAbortedEventArgument arg)
		{
			CleanupAfterProcess();

			// clear sample areas
			ClearDataStructures();
		}

		/// <summary>
		/// Handled the same way as an abort.
		/// </summary>
		private void OnProcessError(ProcessErrorEventArgument arg)
		{
			CleanupAfterProcess();

			// clear sample areas
			ClearDataStructures();
		}

		private void OnRunProfileStart(RunProfileStartEventArgument args)
		{
			// The separation time can be adjusted only from here until the process ends.
			CanExecuteSeparationTimeAdjustment = true;

			RunsTotal = args.NumberOfRuns;
			RunsPerformed = 0;
		}

		/// <summary>
		/// Subscribes the event handlers.
		/// </summary>
		private void SubscribeProcessEventHandlers()
		{
			{
				IEventAggregator eventAggregator = ResolveEventAggregator();
				// The Contains checks keep a handler from being subscribed twice when this method
				// is called from both Initialize and OnSessionStarted.
				if (!eventAggregator.GetEvent<ProcessStartedEvent>().Contains(OnProcessStarted))
					eventAggregator.GetEvent<ProcessStartedEvent>().Subscribe(OnProcessStarted);
				if (!eventAggregator.GetEvent<ProcessFinishedEvent>().Contains(OnProcessFinished))
					eventAggregator.GetEvent<ProcessFinishedEvent>().Subscribe(OnProcessFinished);
				if (!eventAggregator.GetEvent<ProcessAbortedEvent>().Contains(OnProcessAborted))
					eventAggregator.GetEvent<ProcessAbortedEvent>().Subscribe(OnProcessAborted);
				if (!eventAggregator.GetEvent<ProcessErrorEvent>().Contains(OnProcessError))
					eventAggregator.GetEvent<ProcessErrorEvent>().Subscribe(OnProcessError);
			}
		}

		/// <summary>
		/// Unsubscribes the event handlers.
		/// </summary>
		private void UnsubscribeProcessEventHandlers()
		{
			IEventAggregator eventAggregator = ResolveEventAggregator();
			eventAggregator.GetEvent<ProcessStartedEvent>().Unsubscribe(OnProcessStarted);
			eventAggregator.GetEvent<ProcessFinishedEvent>().Unsubscribe(OnProcessFinished);
			eventAggregator.GetEvent<ProcessAbortedEvent>().Unsubscribe(OnProcessAborted);
			eventAggregator.GetEvent<ProcessErrorEvent>().Unsubscribe(OnProcessError);
		}

		/// <summary>
		/// Both fields are resolved from the same interface; the mode passed in Initialize decides
		/// what each one shows.
		/// </summary>
		private void ResolveDependencies()
		{
            _gelImageViewModel = ResolveViewModel<IPreviewViewModel>();
            _electropherogramViewModel = ResolveViewModel<IPreviewViewModel>();
		}

        /// <summary>
        /// Explicit interface members give the child view models, which receive this instance,
        /// access to the base class Samples and CurrentViewport.
        /// </summary>
        WelreviaObservableTransactionalList<SampleData> IPreviewDataContext.Samples
        {
            get
            {
                return Samples;
            }
        }

        ViewportBoundary IPreviewDataContext.CurrentViewport
        {
            get
            {
                return CurrentViewport;
            }

            set
            {
                // Writes go to the shared base property, so a viewport change made by one child
                // view model is seen by the other.
                CurrentViewport = value;
            }
        }
    }
}
