using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using JetBrains.Annotations;
using Unity;
using Welrevia.Controls;
using Welrevia.Infrastructure.Events.RunController;
using Welrevia.Infrastructure.Interfaces.Analysis;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Utils;
using Welrevia.ObjectModel.Models.ResultData;
using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Wrappers;
using Labels = Welrevia.Infrastructure.Resources.Labels;

namespace Welrevia.Infrastructure.BaseClasses
{
    /// <summary>
    /// Models a view that allows displaying the run result sample data, and updating it as new data arrives.
    /// </summary>
    public abstract class InstrumentDataViewModelBase : SampleVisualizationViewModelBase
    {
        /// <summary>
        /// Time duration between two visualization updates.
        /// </summary>
        protected const double VisualizationUpdateIntervall = 3; // seconds

        /// <summary>
        /// Initial view port boundary. 
        /// </summary>
        private static readonly ViewportBoundary InitialViewportBoundary = new ViewportBoundary(0, 4, -0.22, 1.02);

        /// <summary>
        /// Timer for run time data visualization updates.
        /// </summary>
        private IWelreviaDispatcherTimer dispatcherTimer;

        /// <summary>
        /// Timer for updates of the 'Estimated time till end of run' visualization.
        /// </summary>
        private IWelreviaDispatcherTimer remainingUpdateTimer;

        /// <summary>
        /// Service that provides access to RFU conversion routines.
        /// </summary>
        private IRfuConversionService rfuConversionService;


        // Service that can retrieve and persist system settings.
        private ISystemSettingsService systemSettingsService;

        /// <summary>
        /// Estimated remaining time until the Run is finished, decremented on the Tick of the remaining update timer. 
        /// </summary>
        private TimeSpan estimatedTimeRemaining;

        /// <summary>
        /// Estimated total run time.
        /// </summary>
        private TimeSpan estimatedTimeTotal;


        /// <summary>
        /// Holds whether the current <see cref="RunSamples"/> are already initialized.
        /// </summary>
        private bool isRunSamplesInitialized;

        /// <summary>
        /// Used to skip incoming visualization data events.
        /// </summary>
        private int numberOfDataEventsReceived;

        /// <summary>
        /// Number of RunSamples that were performed and finished in the current or last run.
        /// </summary>
        private int runsPerformed;

        /// <summary>
        /// Number of RunSamples that are to be performed in the current or last run.
        /// </summary>
        private int runsTotal;

        /// <summary>
        /// Collection of <see cref="RunSample"/> that are to be visualized.
        /// </summary>
        private List<RunSample> runSamples;

        /// <summary>
        /// Tme offset in raw data events that the visualization should wait,
        /// before it starts to build RFU values for the encapsulated <see cref="RunSample"/>s.
        /// </summary>
        private int timeOffsetInRawDataEvents;

        /// <summary>
        /// Collection of data regarding <see cref="Samples"/>.
        /// </summary>
        private WelreviaObservableTransactionalList<SampleData> samples;

        /// <summary>
        /// Initializes a new instance of <see cref="InstrumentDataViewModelBase"/>.
        /// </summary>
        [UsedImplicitly]
        protected InstrumentDataViewModelBase(IUnityContainer container) : base(container)
        {
            estimatedTimeRemaining = TimeSpan.Zero;
            estimatedTimeTotal = TimeSpan.Zero;
            Samples = new WelreviaObservableTransactionalList<SampleData>(new List<SampleData>());
            RunSampleToSampleDataMap = new Dictionary<RunSample, SampleData>();
            RunSamples = new List<RunSample>();
            RunsPerformed = 0;
            runsTotal = 1;
        }

        #region PROPERTIES

        /// <summary>
        /// Number of RunSamples that were performed and finished in the current or last run.
        /// </summary>
        public int RunsPerformed
        {
            get { return runsPerformed; }
            protected set
            {
                if (runsPerformed != value)
                {
                    runsPerformed = value;
                    OnPropertyChanged("RunsPerformed");
                    OnPropertyChanged("RunsText");
                }
            }
        }


        /// <summary>
        /// Number of RunSamples that are to be performed in the current or last run.
        /// </summary>
        public int RunsTotal
        {
            get { return runsTotal; }
            protected set
            {
                if (runsTotal != value)
                {
                    runsTotal = value;
                    OnPropertyChanged("RunsTotal");
                    OnPropertyChanged("RunsText");
                }
            }
        }


        /// <summary>
        /// Gets a label regarding <see cref="RunsPerformed"/> and <see cref="RunsTotal"/>.
        /// Example: 2/4
        /// </summary>
        public string RunsText
        {
            get { return StringFormatter.Format(Labels.InstrumentDataViewModelBase_Runs_lbl, RunsPerformed, RunsTotal); }
        }


        /// <summary>
        /// Gets/sets the list of <see cref="RunSample"/> descriptors this view-model will visualize.
        /// </summary>
        private List<RunSample> RunSamples
        {
            get { return runSamples; }
            set { runSamples = value; }
        }


        /// <summary>
        /// Gets/sets the estimated time to the end of the Run as justified from the server for the current Run.
        /// </summary>
        public TimeSpan EstimatedTimeRemaining
        {
            get { return estimatedTimeRemaining; }
            set
            {
                if (estimatedTimeRemaining == value) return;
                estimatedTimeRemaining = value;
                OnPropertyChanged("EstimatedTimeRemaining");
                OnPropertyChanged("TotalCompletionInPercent");
            }
        }


        /// <summary>
        /// Gets/sets the estimated ERT as justified from the server for the current Run.
        /// </summary>
        public TimeSpan EstimatedTimeTotal
        {
            get { return estimatedTimeTotal; }
            set
            {
                if (estimatedTimeTotal == value) return;
                estimatedTimeTotal = value;
                OnPropertyChanged("EstimatedTimeTotal");
                OnPropertyChanged("TotalCompletionProgressBarVisibility");
            }
        }


        /// <summary>
        /// Gets the completion progressbar value in percent.
        /// </summary>
        public int TotalCompletionInPercent
        {
            get
            {
                #region Verification

                if (EstimatedTimeTotal == TimeSpan.Zero)
                    return 0;
                #endregion

                double estimatedTimeRemainingInTicks = EstimatedTimeRemaining.Ticks;
                double estimatedTimeTotalInTicks = EstimatedTimeTotal.Ticks;
                return (int) Math.Min(100, (estimatedTimeTotalInTicks - estimatedTimeRemainingInTicks)/estimatedTimeTotalInTicks*100);
            }
        }


        /// <summary>
        /// Gets access to the SystemSettingsService.
        /// </summary>
        private ISystemSettingsService SystemSettingsService
        {
            get { return systemSettingsService ?? (systemSettingsService = this.ResolveService<ISystemSettingsService>()); }
        }


        /// <summary>
        /// Offset in raw data events that the visualization should wait,
        /// before it starts to build RFU values for the encapsulated <see cref="RunSample"/>s.
        /// </summary>
        private int TimeOffsetInRawDataEvents
        {
            get { return timeOffsetInRawDataEvents; }
            set { timeOffsetInRawDataEvents = value; }
        }


        /// <summary>
        /// Gets the collection of <see cref="Samples"/>.
        /// </summary>
        public WelreviaObservableTransactionalList<SampleData> Samples
        {
            get { return samples; }
            private set { samples = value; }
        }

        /// <summary>
        /// Gets the map that provides mappings of <see cref="RunSample"/>s to <see cref="SampleData"/>s.
        /// </summary>
        protected Dictionary<RunSample, SampleData> RunSampleToSampleDataMap
        {
            get;
            private set;
        }


        protected IEnumerable<SampleData> VisualizedSamples
        {
            get
            {
                if (Samples != null)
                    return Samples;
                return Enumerable.Empty<SampleData>();
            }
        }



        /// <summary>
        /// Gets the viewport boundary by the minimum and maximum values of the visualized SampleDatas.
        /// </summary>
        public override ViewportBoundary DataViewportBoundary
        {
            get
            {
                if (VisualizedSamples.Count() > 0)
                {
                    return new ViewportBoundary(
                        VisualizedSamples.First().MinRfuPoint.X,
                        VisualizedSamples.First().MaxRfuPoint.X,
                        VisualizedSamples.First().MinRfuPoint.Y,
                        VisualizedSamples.First().MaxRfuPoint.Y);
                }
                return ViewportBoundary.DefaultBoundary;
            }
        }

        #endregion


        /// <summary>
        /// Calculates a viewport from the system time offset, the given <paramref name="separationTime"/>
        /// and the vertical range of <paramref name="baseViewport"/>.
        /// </summary>
        protected ViewportBoundary CalculateViewport([NotNull] ViewportBoundary baseViewport, int separationTime)
        {
            return new ViewportBoundary(
                GetTimeOffsetInMinutes(),
                Math.Max(GetTimeOffsetInMinutes(), separationTime/60.0),
                baseViewport.StartY, baseViewport.EndY
                );
        }


        private void AutoscaleViewportIfBoundsExceed()
        {
            // Check if currentViewport can already contain the rfu data.
            if (CurrentViewport.ContainsCompletely(DataViewportBoundary))
                return;


            #region Recalculate currentViewport to contain all rfu data.

            double newStartX = (CurrentViewport.StartX > DataViewportBoundary.StartX)
                                   ? DataViewportBoundary.StartX
                                   : CurrentViewport.StartX;

            double newEndX = (CurrentViewport.EndX < DataViewportBoundary.EndX)
                                 ? DataViewportBoundary.EndX
                                 : CurrentViewport.EndX;

            double newStartY = (CurrentViewport.StartY > DataViewportBoundary.StartY)
                                   ? DataViewportBoundary.StartY
                                   : CurrentViewport.StartY;

            double newEndY = (CurrentViewport.EndY < DataViewportBoundary.EndY)
                                 ? DataViewportBoundary.EndY
                                 : CurrentViewport.EndY;


            CurrentViewport = new ViewportBoundary(
                newStartX,
                newEndX,
                newStartY,
                newEndY);

            #endregion
        }


        /// <summary>
        /// Adds delta RFU values to each SampleData object and updates <see cref="CurrentViewport"/>.
        /// </summary>
        private void UpdateVisualizedRunSamples()
        {
            #region OPTIMIZATION: Only increment visualized sample data

            if (RunSamples.Count <= 0)
                return;
            RfuData referenceRfuData = RunSamples.First().RfuData;
            int numberOfRfuValuesCalculated = (referenceRfuData == null
                                                   ? 0
                                                   : referenceRfuData.RfuDataContent.Count);

            int startCalculationIndex = numberOfRfuValuesCalculated;
            int calculationCount = RunSamples.First().RawData.RawDataValues.Count - numberOfRfuValuesCalculated;

            #endregion


            #region Update RfuData and SampleData for each RunSample.

            foreach (RunSample runSample in RunSamples)
            {
                // Update RunSample Rfu Data.
                rfuConversionService.CalculateRfuIncrementalRawDataOnly(runSample);

                // Update SampleData Graph Data.
                WelreviaObservableTransactionalList<Point> visualizedRfuPointValues =
                    (WelreviaObservableTransactionalList<Point>) RunSampleToSampleDataMap[runSample].RfuPointValues;


                visualizedRfuPointValues.BeginTransaction();
                for (int i = startCalculationIndex; i < runSample.RfuData.RfuDataContent.Count; ++i)
                {
                    var newValue = runSample.RfuData.RfuDataContent[i];
                    var timeInMinutes = SampleVisualizationUtils.IndexToTimeInMinutesValue(i,
                                                                                           runSample.RawData.Frequency,
                                                                                           GetTimeOffsetInSeconds());
                    visualizedRfuPointValues.Add(new Point(timeInMinutes, newValue));
                }
                visualizedRfuPointValues.EndTransaction();
            }

            #endregion


            #region Update RFU Boarders and Viewport.

            if (Samples.Count > 0)
            {
                if (startCalculationIndex == 0)
                    SampleVisualizationUtils.CalculateRfuDataBoundaries(Samples);
                else
                    SampleVisualizationUtils.CalculateRfuDataBoundariesInRange(Samples, startCalculationIndex,
                                                                               calculationCount);

                AutoscaleViewportIfBoundsExceed();
            }

            #endregion
        }

        /// <summary>
        /// Handles the tick on the visualization update timer.
        /// </summary>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            UpdateVisualizedRunSamples();
        }

        /// <summary>
        /// Initializes internal <see cref="Samples"/>, <see cref="RunSampleToSampleDataMap"/> and <see cref="RunSamples"/>
        /// for a run with the given <see cref="RunSample"/>s.
        /// </summary>
        protected void InitializeDataStructuresForRun([NotNull] IEnumerable<RunSample> runSamples, string rowId, bool assignSuperpositionColors)
        {
            #region Verification

            WelreviaAssertion.Assert(!isRunSamplesInitialized,
                                    "RunSamples were already initialized. Call ClearDataStructures to override them.");
            #endregion


            #region Initialize data structures.

            var enumTranslator = new EnumTranslator<Welrevia.ObjectModel.Models.Utilities.ColumnId>();
            numberOfDataEventsReceived = 0;
            TimeOffsetInRawDataEvents = GetNumberOfRawValueDataEventsToSkip(runSamples.FirstOrDefault());

            // Map the RunSamples to SampleDatas and calculate the outer boundary rectangle of all samples.
            int colorIndex = 0;
            foreach (RunSample runSample in runSamples)
            {
                if (colorIndex >= SuperpositionBrushes.Brushes.Count())
                    colorIndex = 0;

                string columnName = enumTranslator.Translate(runSample.ColumnId).Translation;

                string sampleIdentifier = StringFormatter.Format("{0}{1}", rowId, columnName);

                #region Create visualization DataStructure

                var points = new WelreviaObservableTransactionalList<Point>(new List<Point>());
                var graphData = new SampleData
                {
                    RfuPointValues = points,
                    SampleIdentifier = sampleIdentifier
                };
                if (assignSuperpositionColors)
                    graphData.SuperpositionColor = SuperpositionBrushes.Brushes.ElementAt(colorIndex);
                #endregion


                WelreviaAssertion.Assert(runSample.RawData != null, "Raw data not initialized for run sample");
                RunSampleToSampleDataMap.Add(runSample, graphData);
                RunSamples.Add(runSample);
                Samples.Add(graphData);
                colorIndex++;
            }

            #endregion

            isRunSamplesInitialized = true;
        }

        protected void ClearDataStructures()
        {
            isRunSamplesInitialized = false;
            Samples.Clear();
            RunSampleToSampleDataMap.Clear();
            RunSamples.Clear();
        }


        /// <summary>
        /// Subscribes to data events and starts the visualization timer, so that the view regularly updates its visualization.
        /// </summary>
        protected void StartVisualizationUpdates()
        {
            if (!ResolveEventAggregator().GetEvent<DataEvent>().Contains(OnDataEvent))
            {
                ResolveEventAggregator().GetEvent<DataEvent>().Subscribe(OnDataEvent);
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// Unsubscribes from data events and stops the visualization timer, so that the view no longer updates its visualization with newly acquired data.
        /// </summary>
        protected void StopVisualizationUpdates()
        {
            ResolveEventAggregator().GetEvent<DataEvent>().Unsubscribe(OnDataEvent);

            // Perform a visualization update to ensure that the last data is displayed. This is neccessary, as the visualization update
            // time may be larger than 0.
            UpdateVisualizedRunSamples();

            dispatcherTimer.Stop();
        }

        /// <summary>
        /// Starts the timer for the visualization of the estimated execution time remaining.
        /// </summary>
        protected void StartRemainingTimeUpdateTimer()
        {
            remainingUpdateTimer.Start();
        }

        /// <summary>
        /// Stops the timer for the visualization of the estimated execution time remaining.
        /// </summary>
        protected void StopAndResetRemainingTimeUpdateTimer()
        {
            remainingUpdateTimer.Stop();
            EstimatedTimeTotal = TimeSpan.Zero;
        }

        private void InitializeRemainingTimeUpdateTimer()
        {
            remainingUpdateTimer = Resolve<IWelreviaDispatcherTimer>();
            remainingUpdateTimer.Interval = TimeSpan.FromSeconds(1);
            remainingUpdateTimer.Tick += RemainingUpdateTimer_Tick;
        }

        private void RemainingUpdateTimer_Tick(object sender, EventArgs e)
        {
            var interval = TimeSpan.FromSeconds(1);
            if (EstimatedTimeRemaining - interval > TimeSpan.Zero)
            {
                EstimatedTimeRemaining -= interval;
            }
        }

        private void InitializeVisualizationUpdateTimer()
        {
            // Initialize dispatcher timer for visualization updates.
            dispatcherTimer = Resolve<IWelreviaDispatcherTimer>();
            dispatcherTimer.Interval = TimeSpan.FromSeconds(VisualizationUpdateIntervall);
            dispatcherTimer.Tick += DispatcherTimer_Tick;
        }


        /// <summary>
        /// Handles incoming data events.
        /// </summary>
        private void OnDataEvent(DataEventArgument args)
        {
            WelreviaAssertion.Assert(isRunSamplesInitialized);

            numberOfDataEventsReceived++;
            if (numberOfDataEventsReceived <= GetNumberOfRawValueDataEventsToSkip())
                return;

            // Update raw data (incrementally).
            for (int i = 0; i < args.RawData.Count; ++i)
                RunSamples[i].RawData.RawDataValues.Add(args.RawData[i]);
        }


        #region Conversions

        private int GetNumberOfRawValueDataEventsToSkip(RunSample runSample)
        {
            if (runSample != null)
                return (int) (SystemSettingsService.GetSystemConstants().TimeOffset*runSample.RawData.Frequency);
            return 0;
        }

        private double GetTimeOffsetInSeconds()
        {
            return SystemSettingsService.GetSystemConstants().TimeOffset;
        }

        private double GetTimeOffsetInMinutes()
        {
            return SystemSettingsService.GetSystemConstants().TimeOffset/60.0;
        }

        private int GetNumberOfRawValueDataEventsToSkip()
        {
            return TimeOffsetInRawDataEvents;
        }

        #endregion

        public virtual void Initialize()
        {
            rfuConversionService = ResolveService<IRfuConversionService>();
            InitializeVisualizationUpdateTimer();
            InitializeRemainingTimeUpdateTimer();
            CurrentViewport = InitialViewportBoundary;
        }
    }
}
