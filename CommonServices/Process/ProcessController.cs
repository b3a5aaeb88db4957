namespace Welrevia.CommonServices.Process
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Welrevia.CommonServices.Resources;
    using Welrevia.Infrastructure.Events.Process;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Process;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.Infrastructure.Interfaces.Sample;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.ResultData.Calibration;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.ProcessEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Runs orders on the instrument. <see cref="CheckOrder"/> lists what keeps an order from running (errors) and
    /// what the user should know (warnings). <see cref="ExecuteOrder"/> runs, for each entry of the run profile,
    /// each repetition and each selected row of the plate, the entry's method through
    /// <see cref="IRunControllerAdapter.ExecuteMethodRun"/>, with the sample injection of the method taken from the
    /// row; it collects the detector data into a result, takes a run from the cartridge after each run, publishes
    /// the process and run events and saves the result (named after the plate id) when the order has finished,
    /// was aborted or failed. A cartridge calibration runs the calibration profile of the cartridge type the same
    /// way and waits for the user to accept it.
    /// </summary>
    public class ProcessController : IProcessController
    {
        private readonly IUnityContainer container;

        private readonly Queue<RunStep> steps = new Queue<RunStep>();

        private Order order;

        private Result result;

        private List<string> warnings;

        private RunStep currentStep;

        private RunRow currentRow;

        private bool isRunning;

        private bool isCalibration;

        private bool isAbortRequested;

        private bool isWaitingForAcceptance;

        private int separationTimeAdjustment;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessController"/> class.
        /// </summary>
        /// <param name="container">The container that holds the instrument, settings, session, profile and persistence services.</param>
        public ProcessController(IUnityContainer container)
        {
            this.container = container;
        }

        private IRunControllerAdapter RunController
        {
            get { return this.container.Resolve<IRunControllerAdapter>(); }
        }

        private IHardwareStatusController HardwareStatus
        {
            get { return this.container.Resolve<IHardwareStatusController>(); }
        }

        private ISessionController Session
        {
            get { return this.container.Resolve<ISessionController>(); }
        }

        private IEventAggregator EventAggregator
        {
            get { return this.container.Resolve<IEventAggregator>(); }
        }

        #region Checks

        /// <summary>
        /// Checks the order on the instrument as it is: connection, doors, pressure, cartridge (inserted, latched,
        /// type, expiry when its expiration date is known, calibration, runs left), instrument id, rows to run and size
        /// marker position.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <param name="validationErrorsAndWarnings">Receives the errors and warnings.</param>
        public void CheckOrder(Order order, OrderValidationList validationErrorsAndWarnings)
        {
            validationErrorsAndWarnings.Clear();
            InstrumentStatus status = this.HardwareStatus.GetInstrumentStatus();
            if (status == null || !status.Connected)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckNotConnected, false);
                return;
            }

            Cartridge cartridge = this.HardwareStatus.GetCartridgeInformation();
            if (!status.CartridgeInserted || cartridge == null)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckNoCartridge, false);
            }
            else if (!status.CartridgeLatched)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckCartridgeLatched, false);
            }

            if (!status.CartridgeDoorClosed)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckCartridgeDoorOpen, false);
            }

            if (!status.SampleDoorClosed)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckSampleDoorOpen, false);
            }

            if (!status.Pressure1 || !status.Pressure2)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckPressureLimitExceeded, false);
            }

            if (string.IsNullOrEmpty(this.HardwareStatus.GetInstrumentId()))
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckInstrumentId, false);
            }

            int numberOfRuns = CreateSteps(order).Count;
            if (numberOfRuns == 0)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckNoRowsForRun, false);
            }

            if (cartridge != null)
            {
                CartridgeType requiredType = order.ProcessProfile == null ? null : order.ProcessProfile.RequiredCartridgeType;
                if (requiredType != null && cartridge.CartridgeType != null && requiredType.Name != cartridge.CartridgeType.Name)
                {
                    Add(validationErrorsAndWarnings, OrderValidationType.RunCheckCartridgeType, false);
                }

                if (cartridge.ExpirationDate != DateTime.MinValue && cartridge.ExpirationDate <= DateTime.Now)
                {
                    Add(validationErrorsAndWarnings, OrderValidationType.RunCheckCartridgeExpired, this.Session.HasBinaryPermission(PermissionObject.CanUseExpiredCartridge));
                }

                if (cartridge.RemainingNumberRuns < numberOfRuns)
                {
                    Add(validationErrorsAndWarnings, OrderValidationType.RunCheckNoRunsLeft, false);
                }

                this.CheckCalibration(validationErrorsAndWarnings);
            }

            SampleCoordinatesOnPlate marker = order.OverridingSizeMarkerPosition;
            if (marker != null && order.PhysicalPlate != null)
            {
                PhysicalRow markerRow = order.PhysicalPlate.GetPhysicalRowById(marker.Row);
                if (markerRow == null || markerRow.RowIsManuallyExcluded || !CreateSteps(order).Any(step => step.Row == marker.Row))
                {
                    Add(validationErrorsAndWarnings, OrderValidationType.RunCheckSizeMarkerPosition, true);
                }
            }
        }

        /// <summary>
        /// Checks that the cartridge is calibrated; without calibration it is an error, or a warning for a user
        /// who may use a cartridge that is not calibrated.
        /// </summary>
        /// <param name="validationErrorsAndWarnings">Receives the error or warning.</param>
        public void CheckCalibration(OrderValidationList validationErrorsAndWarnings)
        {
            CartridgeCalibrationData calibration = this.HardwareStatus.GetCartridgeCalibrationData();
            if (calibration == null || calibration.CalibrationStatus == null || !calibration.CalibrationStatus.CalibrationSuccessfull)
            {
                Add(validationErrorsAndWarnings, OrderValidationType.RunCheckCartridgeCalibrated, this.Session.HasBinaryPermission(PermissionObject.CanUseNotCalibratedCartridge));
            }
        }

        /// <inheritdoc />
        public bool CanPerformQC()
        {
            return this.Session.HasBinaryPermission(PermissionObject.PerformQCProfile);
        }

        /// <inheritdoc />
        public bool CanPerformProcessProfile()
        {
            return this.Session.HasBinaryPermission(PermissionObject.PerformProcessProfile);
        }

        /// <inheritdoc />
        public bool CanPerformCartridgeCalibration()
        {
            return this.Session.HasBinaryPermission(PermissionObject.PerformCalibration) && !this.isRunning;
        }

        /// <inheritdoc />
        public bool IsCartridgeCalibrationInProgress()
        {
            return this.isCalibration && (this.isRunning || this.isWaitingForAcceptance);
        }

        #endregion

        #region Process

        /// <summary>
        /// Starts the order, checked again (<see cref="CheckOrder"/>) unless it was started unchecked. It must have no
        /// errors; its warnings go with the finished process.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <param name="validationErrorsAndWarnings">The errors and warnings of the order.</param>
        /// <param name="startedUnchecked">Whether the order was started unchecked, skipping the checks (e.g. for the
        /// calibration requirements): then the errors and warnings given stand.</param>
        public void ExecuteOrder(Order order, OrderValidationList validationErrorsAndWarnings, bool startedUnchecked)
        {
            if (!startedUnchecked)
            {
                this.CheckOrder(order, validationErrorsAndWarnings);
            }

            List<string> errors = validationErrorsAndWarnings.Where(item => !item.IsWarning).Select(item => item.Message).ToList();
            if (errors.Count > 0)
            {
                throw new WelreviaUserException(string.Join(Environment.NewLine, errors.ToArray()));
            }

            this.Start(order.DeepClone(), false, validationErrorsAndWarnings.Select(item => item.Message).ToList());
        }

        /// <summary>
        /// Aborts the running process.
        /// </summary>
        public void AbortProcess()
        {
            if (this.isRunning && !this.isAbortRequested)
            {
                this.isAbortRequested = true;
                this.RunController.AbortCurrentExecutionRun();
            }
        }

        /// <summary>
        /// Adjusts the separation time of the following runs.
        /// </summary>
        /// <param name="adjustTime">The adjustment of the separation time, in seconds.</param>
        /// <returns>The change of the total time, in seconds.</returns>
        public int AdjustSeparationTime(int adjustTime)
        {
            int difference = (adjustTime - this.separationTimeAdjustment) * (this.steps.Count + (this.currentStep == null ? 0 : 1));
            this.separationTimeAdjustment = adjustTime;
            this.RunController.AdjustSeparationTimeRun(adjustTime);
            return difference;
        }

        #endregion

        #region Calibration

        /// <summary>
        /// Runs the calibration profile of the cartridge type on a calibration plate.
        /// </summary>
        public void CalibrateCartridge()
        {
            Cartridge cartridge = this.HardwareStatus.GetCartridgeInformation();
            if (cartridge == null || cartridge.CartridgeType == null)
            {
                throw new WelreviaUserException(StringFormatter.Format(Messages.ProcessController_RunCheckNoCartridge));
            }

            ProcessProfile profile = this.container.Resolve<IProcessProfileService>().GetCalibrationProfileByName(cartridge.CartridgeType.CalibrationProfileName, true);
            PhysicalPlate plate = this.container.Resolve<ISampleService>().CreatePhysicalPlate();
            plate.PlateId = this.container.Resolve<ISampleService>().CreatePlateIdForCalibration();
            this.Start(new Order { ProcessProfile = profile, PhysicalPlate = plate, LotInformation = new LotInformation() }, true, new List<string>());
        }

        /// <summary>
        /// Ends the calibration that waits for acceptance: when accepted, the cartridge gets the calibration and
        /// gives up a calibration run.
        /// </summary>
        /// <param name="accepted">Whether the user accepted the calibration.</param>
        /// <param name="calibrationMarkerLotNo">The lot number of the calibration marker.</param>
        public void AcceptAndStoreCalibration(bool accepted, string calibrationMarkerLotNo)
        {
            if (!this.isWaitingForAcceptance)
            {
                return;
            }

            this.isWaitingForAcceptance = false;
            this.isCalibration = false;
            if (!accepted)
            {
                this.EventAggregator.GetEvent<CalibrationAbortedEvent>().Publish(EmptyEventArgument.Empty);
                return;
            }

            CartridgeCalibrationData calibration = new CartridgeCalibrationData
            {
                Name = this.result.Name,
                CreationDate = DateTime.Now,
                UserId = this.Session.GetCurrentUserName(),
                Comment = calibrationMarkerLotNo,
                CalibrationStatus = new CalibrationStatus { CalibrationSuccessfull = true },
            };
            this.HardwareStatus.SetCartridgeCalibrationData(calibration);
            this.RunController.DecrementCalibrationRunsRun();
            this.EventAggregator.GetEvent<CalibrationFinishedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// Aborts the running calibration.
        /// </summary>
        public void AbortCalibration()
        {
            if (this.isCalibration)
            {
                this.AbortProcess();
            }
        }

        #endregion

        #region Runs

        private static void Add(OrderValidationList list, OrderValidationType type, bool isWarning)
        {
            list.Add(new OrderValidationItem
            {
                ValidationType = type,
                IsWarning = isWarning,
                Message = Messages.ResourceManager.GetString("ProcessController_" + type, Messages.Culture),
            });
        }

        /// <summary>
        /// The runs of the order: for each run profile entry, each repetition and each of its rows that is not
        /// excluded on the plate.
        /// </summary>
        private static List<RunStep> CreateSteps(Order order)
        {
            List<RunStep> runSteps = new List<RunStep>();
            if (order == null || order.ProcessProfile == null || order.ProcessProfile.RunProfiles.Count == 0)
            {
                return runSteps;
            }

            IList<RunProfileEntry> entries = order.ProcessProfile.RunProfiles[0].RunProfileEntryList;
            for (int index = 0; index < entries.Count; index++)
            {
                RunProfileEntry entry = entries[index];
                for (int repeat = 1; repeat <= entry.Repeats; repeat++)
                {
                    foreach (RowId row in entry.SelectedRows)
                    {
                        PhysicalRow physicalRow = order.PhysicalPlate == null ? null : order.PhysicalPlate.GetPhysicalRowById(row);
                        if (physicalRow != null && !physicalRow.RowIsManuallyExcluded)
                        {
                            runSteps.Add(new RunStep { EntryIndex = index, Entry = entry, Repeat = repeat, Row = row });
                        }
                    }
                }
            }

            return runSteps;
        }

        private static Position PositionOf(RowId row)
        {
            return (Position)((int)Position.A + (int)row);
        }

        private static Position PositionOf(LogicalPositionRun position)
        {
            switch (position)
            {
                case LogicalPositionRun.LogicalPositionWaterpark:
                    return Position.WP;
                case LogicalPositionRun.LogicalPositionWaterinject:
                    return Position.WI;
                case LogicalPositionRun.LogicalPositionBuffer:
                    return Position.Buf;
                case LogicalPositionRun.LogicalPositionMarkerA:
                    return Position.M1;
                case LogicalPositionRun.LogicalPositionMarkerH:
                    return Position.M2;
                default:
                    int row = (int)position - (int)LogicalPositionRun.LogicalPositionRowA;
                    return row >= 0 && row <= (int)RowId.H ? PositionOf((RowId)row) : Position.None;
            }
        }

        /// <summary>
        /// The actions of the method for a row: a sample injection without a position injects from the row.
        /// </summary>
        private static List<MethodAction> ActionsFor(Method method, RowId row)
        {
            List<MethodAction> actions = new List<MethodAction>();
            foreach (MethodAction action in method.Actions)
            {
                MethodAction copy = action.DeepClone();
                if (copy.Action == ActionType.SampleInject && copy.Position == Position.None)
                {
                    copy.Position = PositionOf(row);
                }

                actions.Add(copy);
            }

            return actions;
        }

        private void Start(Order orderToRun, bool calibration, List<string> orderWarnings)
        {
            if (this.isRunning || this.isWaitingForAcceptance)
            {
                throw new WelreviaUserException(Messages.ProcessController_ProcessRunning);
            }

            this.steps.Clear();
            foreach (RunStep step in CreateSteps(orderToRun))
            {
                this.steps.Enqueue(step);
            }

            if (this.steps.Count == 0)
            {
                throw new WelreviaUserException(Messages.ProcessController_RunCheckNoRowsForRun);
            }

            this.order = orderToRun;
            this.isCalibration = calibration;
            this.warnings = orderWarnings;
            this.isAbortRequested = false;
            this.separationTimeAdjustment = 0;
            this.currentStep = null;
            this.result = this.CreateResult();

            this.Subscribe();
            this.isRunning = true;
            this.RunController.AdjustSeparationTimeRun(0);
            if (calibration)
            {
                this.EventAggregator.GetEvent<CalibrationStartedEvent>().Publish(EmptyEventArgument.Empty);
            }
            else
            {
                this.EventAggregator.GetEvent<ProcessStartedEvent>().Publish(EmptyEventArgument.Empty);
            }

            this.EventAggregator.GetEvent<RunProfileStartEvent>().Publish(new RunProfileStartEventArgument(this.steps.Count));
            this.StartNextRun();
        }

        private Result CreateResult()
        {
            ProcessProfile profile = this.order.ProcessProfile;
            Result newResult = this.isCalibration
                ? new CalibrationResult()
                : profile.RequiredCartridgeType != null && profile.RequiredCartridgeType.RunMode == RunMode.Rna ? (Result)new RnaResult() : new DnaResult();
            newResult.Name = this.order.PhysicalPlate.PlateId;
            newResult.CreationDate = DateTime.Now;
            newResult.UserId = this.Session.GetCurrentUserName();
            newResult.LotInformation = this.order.LotInformation;
            newResult.ResultType = ResultType.ResultPlate;
            return newResult;
        }

        private EntityType ResultEntityType
        {
            get
            {
                return this.result is CalibrationResult ? EntityType.CalibrationResult
                    : this.result is RnaResult ? EntityType.RnaResult : EntityType.DnaResult;
            }
        }

        private void StartNextRun()
        {
            if (!this.isRunning)
            {
                return;
            }

            if (this.isAbortRequested)
            {
                this.End(null);
                return;
            }

            if (this.steps.Count == 0)
            {
                this.Finish();
                return;
            }

            RunStep previous = this.currentStep;
            this.currentStep = this.steps.Dequeue();
            RunProfileEntry entry = this.currentStep.Entry;
            List<MethodAction> actions = ActionsFor(entry.Method, this.currentStep.Row);
            if (previous == null || previous.EntryIndex != this.currentStep.EntryIndex || previous.Repeat != this.currentStep.Repeat)
            {
                List<RowId> activeRows = this.steps.Where(step => step.EntryIndex == this.currentStep.EntryIndex && step.Repeat == this.currentStep.Repeat)
                    .Select(step => step.Row).Concat(new[] { this.currentStep.Row }).Distinct().ToList();
                List<Position> activePositions = entry.Method.Actions.Select(action => action.Position).Where(position => position != Position.None).Distinct().ToList();
                this.EventAggregator.GetEvent<RunProfileRepetitionStartedEvent>().Publish(new RunProfileRepetitionStartedEventArgument(activeRows, activePositions));
            }

            this.currentRow = this.CreateRunRow(this.GetRunPlate(this.currentStep), this.currentStep.Row);
            int separationTime = entry.Method.Actions.Where(action => action.Action == ActionType.Separate).Sum(action => action.Duration);
            this.EventAggregator.GetEvent<RunStartedEvent>().Publish(new RunStartedEventArgument(separationTime, this.currentRow.DeepClone()));

            try
            {
                this.RunController.ExecuteMethodRun(actions, this.separationTimeAdjustment, this.container.Resolve<ISystemSettingsService>().GetSystemConstants().DefaultRiseTime);
            }
            catch (WelreviaException ex)
            {
                this.End(ex.Message);
            }
        }

        private RunPlate GetRunPlate(RunStep step)
        {
            RunPlate plate = this.result.GetRunPlate(this.order.PhysicalPlate.PlateId, step.Repeat, step.EntryIndex);
            if (plate != null)
            {
                return plate;
            }

            Cartridge cartridge = this.HardwareStatus.GetCartridgeInformation();
            plate = new RunPlate
            {
                PlateId = this.order.PhysicalPlate.PlateId,
                RunProfileEntryIndex = step.EntryIndex,
                RepeatNumber = step.Repeat,
                AppliedMethod = step.Entry.Method,
                AppliedSampleInjectionTime = step.Entry.OverwrittenSampleInjectionTime,
                MarkerPosition = this.order.OverridingSizeMarkerPosition ?? step.Entry.SamplePosition,
                UserId = this.result.UserId,
                InstrumentId = this.HardwareStatus.GetInstrumentId(),
                FirmwareVersion = this.RunController.GetFirmwareVersionRun(),
                RiseTime = this.container.Resolve<ISystemSettingsService>().GetSystemConstants().DefaultRiseTime,
            };
            if (cartridge != null)
            {
                plate.CartridgeId = cartridge.CartridgeId;
                plate.CartridgeTypeName = cartridge.CartridgeType == null ? null : cartridge.CartridgeType.Name;
                plate.CartridgeExpirationDate = cartridge.ExpirationDate;
                plate.CartridgeWasExpired = cartridge.ExpirationDate != DateTime.MinValue && cartridge.ExpirationDate <= DateTime.Now;
            }

            this.result.RunPlates.Add(plate);
            return plate;
        }

        private RunRow CreateRunRow(RunPlate plate, RowId rowId)
        {
            double frequency = this.container.Resolve<ISystemSettingsService>().GetSettings().SettingsInstrument.DataFrequence;
            RunRow row = new RunRow { RowId = rowId };
            foreach (ColumnId column in Enum.GetValues(typeof(ColumnId)))
            {
                row.RunSamples.Add(new RunSample { ColumnId = column, RawData = new RawData { Frequency = frequency }, RfuData = new RfuData() });
            }

            plate.RunRows.Add(row);
            return row;
        }

        private void Finish()
        {
            string savedName = this.SaveResult();
            if (savedName == null)
            {
                return;
            }

            this.Unsubscribe();
            if (this.isCalibration)
            {
                this.isWaitingForAcceptance = true;
                this.EventAggregator.GetEvent<CalibrationWaitingForAcceptanceEvent>().Publish(new CalibrationWaitingForAcceptanceEventArgument(savedName));
            }
            else
            {
                this.EventAggregator.GetEvent<ProcessFinishedEvent>().Publish(new ProcessFinishedEventArgument(savedName, this.warnings));
            }
        }

        /// <summary>
        /// Ends the process early: aborted (no error) or failed (with the error); the runs so far are saved.
        /// </summary>
        private void End(string error)
        {
            this.steps.Clear();
            string savedName = this.SaveResult();
            if (savedName == null)
            {
                return;
            }

            this.Unsubscribe();
            bool calibration = this.isCalibration;
            this.isCalibration = false;
            if (error == null && calibration)
            {
                this.EventAggregator.GetEvent<CalibrationAbortedEvent>().Publish(EmptyEventArgument.Empty);
            }
            else if (error == null)
            {
                this.EventAggregator.GetEvent<ProcessAbortedEvent>().Publish(new ProcessAbortedEventArgument(savedName));
            }
            else if (calibration)
            {
                this.EventAggregator.GetEvent<CalibrationErrorEvent>().Publish(new CalibrationErrorEventArgument(error));
            }
            else
            {
                this.EventAggregator.GetEvent<ProcessErrorEvent>().Publish(new ProcessErrorEventArgument(error, savedName));
            }
        }

        /// <summary>
        /// Saves the result; a failure ends the process with an error.
        /// </summary>
        /// <returns>The name of the result, or null when it could not be saved.</returns>
        private string SaveResult()
        {
            this.isRunning = false;
            this.currentStep = null;
            try
            {
                this.container.Resolve<IPersistenceService>().Save(this.ResultEntityType, this.result, this.result.Name, false);
                return this.result.Name;
            }
            catch (WelreviaException ex)
            {
                this.Unsubscribe();
                this.EventAggregator.GetEvent<ProcessErrorEvent>().Publish(new ProcessErrorEventArgument(ex.Message, this.result.Name));
                return null;
            }
        }

        #endregion

        #region Instrument events

        private void Subscribe()
        {
            IEventAggregator eventAggregator = this.EventAggregator;
            eventAggregator.GetEvent<ActionStartedEvent>().Subscribe(this.OnActionStarted);
            eventAggregator.GetEvent<DataEvent>().Subscribe(this.OnData);
            eventAggregator.GetEvent<ExecuteMethodRunEndEvent>().Subscribe(this.OnMethodRunEnd);
            eventAggregator.GetEvent<DecrementRegularRunsRunEndEvent>().Subscribe(this.OnRunTaken);
            eventAggregator.GetEvent<AbortFinishedRunEvent>().Subscribe(this.OnAbortFinished);
            eventAggregator.GetEvent<ErrorRunEvent>().Subscribe(this.OnError);
        }

        private void Unsubscribe()
        {
            IEventAggregator eventAggregator = this.EventAggregator;
            eventAggregator.GetEvent<ActionStartedEvent>().Unsubscribe(this.OnActionStarted);
            eventAggregator.GetEvent<DataEvent>().Unsubscribe(this.OnData);
            eventAggregator.GetEvent<ExecuteMethodRunEndEvent>().Unsubscribe(this.OnMethodRunEnd);
            eventAggregator.GetEvent<DecrementRegularRunsRunEndEvent>().Unsubscribe(this.OnRunTaken);
            eventAggregator.GetEvent<AbortFinishedRunEvent>().Unsubscribe(this.OnAbortFinished);
            eventAggregator.GetEvent<ErrorRunEvent>().Unsubscribe(this.OnError);
        }

        private void OnActionStarted(ActionStartedEventArgument argument)
        {
            Position position = PositionOf(argument.LogicalPosition);
            ActionType action = this.currentStep == null ? ActionType.None
                : this.currentStep.Entry.Method.Actions.Select(methodAction => methodAction.Action)
                    .Skip(this.currentStep.ActionsStarted++).FirstOrDefault();
            this.EventAggregator.GetEvent<RunProfileActionStartedEvent>().Publish(
                new RunProfileActionStartedEventArgument(action, position, argument.RemainingEstimatedMethodExecutionTime / 1000));
        }

        private void OnData(DataEventArgument argument)
        {
            if (this.currentRow == null)
            {
                return;
            }

            for (int channel = 0; channel < argument.RawData.Count && channel < this.currentRow.RunSamples.Count; channel++)
            {
                RawData rawData = this.currentRow.RunSamples[channel].RawData;
                rawData.RawDataValues.Add(argument.RawData[channel]);
                rawData.Current.Add(argument.ElectricCurrent);
            }
        }

        private void OnMethodRunEnd(EmptyEventArgument argument)
        {
            if (!this.isRunning)
            {
                return;
            }

            this.currentRow = null;
            this.EventAggregator.GetEvent<RunFinishedEvent>().Publish(EmptyEventArgument.Empty);
            if (this.isAbortRequested || this.isCalibration)
            {
                this.StartNextRun();
                return;
            }

            try
            {
                this.RunController.DecrementRegularRunsRun();
            }
            catch (WelreviaException ex)
            {
                this.End(ex.Message);
            }
        }

        private void OnRunTaken(EmptyEventArgument argument)
        {
            this.StartNextRun();
        }

        private void OnAbortFinished(EmptyEventArgument argument)
        {
            if (this.isRunning)
            {
                this.End(null);
            }
        }

        private void OnError(ErrorRunEventArgument argument)
        {
            if (this.isRunning)
            {
                this.End(argument.ErrorText);
            }
        }

        #endregion

        /// <summary>
        /// One run: a row of the plate measured with the method of a run profile entry in one repetition.
        /// </summary>
        private sealed class RunStep
        {
            public int EntryIndex { get; set; }

            public RunProfileEntry Entry { get; set; }

            public int Repeat { get; set; }

            public RowId Row { get; set; }

            public int ActionsStarted { get; set; }
        }
    }
}
