namespace Welrevia.Instrument.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Instrument.Resources;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ResultData.QCResultData;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// Performs the system checks of the instrument through the <see cref="IRunControllerAdapter"/> (detector test,
    /// movement check, the pressure build-up, check and test of the leakage test) and publishes their ends and
    /// results as the events the workflow controllers wait for; saves the system test logs.
    /// </summary>
    public class TestService : ServiceBase, ITestService
    {
        /// <summary>The estimated duration of the internal pressure build-up, in seconds.</summary>
        private const int PressureBuildUpDuration = 10;

        /// <summary>The estimated duration of one movement check step, in seconds.</summary>
        private const int MovementCheckStepDuration = 2;

        /// <summary>
        /// The movement check: each motor driven against both its sensors.
        /// </summary>
        private static readonly MovementCheckResultEventArgument[] MovementCheckSteps =
        {
            new MovementCheckResultEventArgument { MovementCheckType = MovementCheckType.YSensors, Direction = MotorRun.YMotor, PositionForMove = MovementCheckPosition.Front },
            new MovementCheckResultEventArgument { MovementCheckType = MovementCheckType.YSensors, Direction = MotorRun.YMotor, PositionForMove = MovementCheckPosition.Back },
            new MovementCheckResultEventArgument { MovementCheckType = MovementCheckType.ZSensors, Direction = MotorRun.ZMotor, PositionForMove = MovementCheckPosition.Down },
            new MovementCheckResultEventArgument { MovementCheckType = MovementCheckType.ZSensors, Direction = MotorRun.ZMotor, PositionForMove = MovementCheckPosition.Up }
        };

        /// <summary>
        /// The test functions.
        /// </summary>
        private enum TestFunction
        {
            None,
            MoveToHome,
            MovementCheck,
            DetectorTest,
            OpenPurgeValve,
            OpenMainValve,
            CloseMainValve,
            BuildUpInternalPressure,
            PressureTest
        }

        #region Fields
        private readonly IUnityContainer container;
        private readonly IRunControllerAdapter runController;
        private readonly List<DataEventArgument> detectorData = new List<DataEventArgument>();
        private readonly List<MovementCheckResultEventArgument> movementCheckResults = new List<MovementCheckResultEventArgument>();
        private TestFunction currentFunction;
        private IWelreviaDispatcherTimer pressureTimer;
        private DateTime pressureTestStart;
        private int pressureAtStart;
        private bool pressureFallbackStarted;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TestService"/> class and subscribes to the end, data,
        /// error and abort events of the run controller.
        /// </summary>
        /// <param name="container">The container.</param>
        public TestService(IUnityContainer container)
            : base(container)
        {
            this.container = container;
            this.runController = this.ResolveService<IRunControllerAdapter>();
            IEventAggregator events = this.GetEventAggregator();
            events.GetEvent<MoveToHomeRunEndEvent>().Subscribe(this.OnMoveToHomeRunEnd);
            events.GetEvent<SensorEvent>().Subscribe(this.OnSensor);
            events.GetEvent<DetectorEvent>().Subscribe(this.OnDetectorData);
            events.GetEvent<DetectorTestRunEndEvent>().Subscribe(this.OnDetectorTestRunEnd);
            events.GetEvent<OpenPurgeValveRunEndEvent>().Subscribe(arg => this.OnEnd<OpenPurgeValveEndEvent>(TestFunction.OpenPurgeValve));
            events.GetEvent<OpenMainValveRunEndEvent>().Subscribe(this.OnOpenMainValveRunEnd);
            events.GetEvent<CloseMainValveRunEndEvent>().Subscribe(this.OnCloseMainValveRunEnd);
            events.GetEvent<AbortFinishedRunEvent>().Subscribe(this.OnAbortFinished);
            events.GetEvent<ErrorRunEvent>().Subscribe(this.OnError);
        }

        #region Private properties
        private IHardwareStatusController HardwareStatusController
        {
            get { return this.ResolveService<IHardwareStatusController>(); }
        }

        private ISystemSettingsService SystemSettings
        {
            get { return this.ResolveService<ISystemSettingsService>(); }
        }
        #endregion

        #region ITestService
        /// <summary>
        /// Asks for a cartridge detection
        /// </summary>
        [Tag("ServiceCall")]
        public bool IsCartridgeInserted()
        {
            return this.HardwareStatusController.IsCartridgeInserted();
        }

        /// <summary>
        /// Moves both motors home; the end comes as the MoveToHomeEndEvent.
        /// </summary>
        /// <returns>The estimated duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int InitialMoveToHome()
        {
            this.Start(TestFunction.MoveToHome, LogMessages.TestService_InitialMoveToHome, this.runController.MoveToHomeRun);
            return MovementCheckStepDuration;
        }

        /// <summary>
        /// Drives each motor against its sensors (MovementCheckPositionEvent, MovementCheckResultEvent for each
        /// step), moves home when all were reached and ends with the MovementCheckEndEvent.
        /// </summary>
        /// <returns>The estimated duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int MovementCheck()
        {
            if (this.HardwareStatusController.IsCartridgeInserted())
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_CartridgeInsertedDuringMovementCheck);
            }

            this.movementCheckResults.Clear();
            this.Start(TestFunction.MovementCheck, LogMessages.TestService_MovementCheckPerformed, this.ReadNextSensor);
            return (MovementCheckSteps.Length + 1) * MovementCheckStepDuration;
        }

        /// <summary>
        /// Reads the detector for the length of the detector test (seconds); ends with the DetectorTestEndEvent.
        /// </summary>
        /// <returns>The duration in milliseconds.</returns>
        [Tag("ServiceCall")]
        public int DetectorTest()
        {
            return this.StartDetectorTest(this.SystemSettings.GetSystemConstants().LengthOfDetectorTest * 1000);
        }

        /// <summary>
        /// Reads the detector for the length of the QC detector test (seconds); ends with the DetectorTestEndEvent.
        /// </summary>
        /// <returns>The duration in milliseconds.</returns>
        [Tag("ServiceCall")]
        public int QCDetectorTest()
        {
            return this.StartDetectorTest(this.SystemSettings.GetSystemConstants().LengthOfQCDetectorTest * 1000);
        }

        /// <summary>
        /// A detector test needs the instrument.
        /// </summary>
        [Tag("ServiceCall")]
        public bool DetectorTestPermitted()
        {
            return this.HardwareStatusController.IsDeviceAvailable();
        }

        /// <summary>
        /// Opens the purge valve.
        /// </summary>
        /// <param name="duration">Duration in 100ms</param>
        [Tag("ServiceCall")]
        public void OpenPurgeValve(short duration)
        {
            this.Start(TestFunction.OpenPurgeValve, LogMessages.TestService_OpenPurgeValve, () => this.runController.OpenPurgeValveRun(duration * 100));
        }

        [Tag("ServiceCall")]
        public void OpenMainValve()
        {
            this.Start(TestFunction.OpenMainValve, LogMessages.TestService_OpenMainValve, this.runController.OpenMainValveRun);
        }

        [Tag("ServiceCall")]
        public void CloseMainValve()
        {
            this.Start(TestFunction.CloseMainValve, LogMessages.TestService_CloseMainValve, this.runController.CloseMainValveRun);
        }

        /// <summary>
        /// Opens the main valve to the internal N2 supply; the end comes as the PressureBuildUpEndEvent.
        /// </summary>
        /// <returns>The estimated duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int BuildUpInternalPressure()
        {
            this.Start(TestFunction.BuildUpInternalPressure, LogMessages.TestService_BuildUpInternalPressure, this.runController.OpenMainValveRun);
            return PressureBuildUpDuration;
        }

        /// <summary>
        /// Whether both pressure sensors report their pressure.
        /// </summary>
        [Tag("ServiceCall")]
        public bool CheckPressure()
        {
            InstrumentStatus status = this.HardwareStatusController.GetInstrumentStatus();
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.TestService_CheckPressure, status.Pressure1, status.Pressure2);
            return status.Pressure1 && status.Pressure2;
        }

        /// <summary>
        /// Closes the main valve and watches the pressure for the first part of the test; when it declines, the
        /// fallback test (PressureFallbackTestStartEvent) builds it up again and watches it for the second part.
        /// Ends with the PressureTestEndEvent, or the PressureTestFailureEvent with the leakage rate when the pressure
        /// was not kept.
        /// </summary>
        /// <returns>The duration of the first part in seconds.</returns>
        [Tag("ServiceCall")]
        public int PressureTest()
        {
            this.pressureFallbackStarted = false;
            this.pressureTestStart = DateTime.Now;
            this.pressureAtStart = PressureSensorsKept(this.HardwareStatusController.GetInstrumentStatus());
            this.Start(TestFunction.PressureTest, LogMessages.TestService_PressureTest, this.runController.CloseMainValveRun);
            return this.SystemSettings.GetSystemConstants().PressureTestPart1Duration;
        }

        /// <summary>
        /// Copies the selected log files written between the dates, and moves the selected system test logs,
        /// to the troubleshooting folder.
        /// </summary>
        [Tag("ServiceCall")]
        public void CopyToTroubleshootFolder(DateTime startDateTime, DateTime endDateTime, bool moveDetectorTest, bool moveFilterCheck, bool moveLeakageTest, bool moveMovementCheck, bool copyMainLog, bool copyIvdLog, bool copyInstrumentLog, bool copyUserLog, bool copyViewLog, bool copyServiceLog, bool copyPersistenceLog, bool copyErrorlog, bool copyOtherlog)
        {
            string folder = this.SystemSettings.GetDirectoryPath(Settings.Troubleshooting);
            string target = Path.Combine(folder, Messages.TestService_TroubleShootSubFolder);
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.TestService_CopyToTroubleshootFolder, target);
            try
            {
                Directory.CreateDirectory(target);
                Dictionary<LogDestination, bool> logs = new Dictionary<LogDestination, bool>
                {
                    { LogDestination.Main, copyMainLog }, { LogDestination.Ivd, copyIvdLog }, { LogDestination.Instrument, copyInstrumentLog },
                    { LogDestination.User, copyUserLog }, { LogDestination.View, copyViewLog }, { LogDestination.Service, copyServiceLog },
                    { LogDestination.Persistence, copyPersistenceLog }, { LogDestination.Error, copyErrorlog }, { LogDestination.Other, copyOtherlog }
                };
                IFileService fileService = this.ResolveService<IFileService>();
                foreach (LogDestination destination in logs.Where(log => log.Value).Select(log => log.Key))
                {
                    foreach (string file in Directory.GetFiles(WelreviaApplicationSettings.LogFolderPath, destination + " logs - *.log"))
                    {
                        if (File.GetLastWriteTime(file) >= startDateTime)
                        {
                            fileService.CopyTextFileInTimeSpan(file, Path.Combine(target, Path.GetFileName(file)), startDateTime, endDateTime);
                        }
                    }
                }

                XmlSerializer serializer = new XmlSerializer(typeof(SystemTest));
                foreach (string file in Directory.GetFiles(folder, StringFormatter.Format(Messages.TestService_LogFileNameTemplate, "*")))
                {
                    SystemTest test;
                    using (FileStream stream = File.OpenRead(file))
                    {
                        test = (SystemTest)serializer.Deserialize(stream);
                    }

                    if ((moveDetectorTest && test.DetectorTest != null) || (moveFilterCheck && test.FilterCheck != null)
                        || (moveLeakageTest && test.CompleteLeakageTest != null) || (moveMovementCheck && test.MovementCheck != null))
                    {
                        File.Move(file, Path.Combine(target, Path.GetFileName(file)));
                    }
                }
            }
            catch (IOException exception)
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_TroubleshootCopyError, exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_CopyToTroubleshootFolderNotPermitted, exception);
            }
        }

        /// <summary>
        /// Saves the system test as an XML file in the troubleshooting folder.
        /// </summary>
        /// <param name="testResult">System test result</param>
        [Tag("ServiceCall")]
        public void SaveSystemTestLog(SystemTest testResult)
        {
            string folder = this.SystemSettings.GetDirectoryPath(Settings.Troubleshooting);
            string file = Path.Combine(folder, StringFormatter.Format(Messages.TestService_LogFileNameTemplate, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture)));
            try
            {
                Directory.CreateDirectory(folder);
                using (FileStream stream = File.Create(file))
                {
                    new XmlSerializer(typeof(SystemTest)).Serialize(stream, testResult);
                }
            }
            catch (IOException exception)
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_WritePermissionMissing, exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_WritePermissionMissing, exception);
            }

            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.TestService_SystemTestSaved, file);
        }

        /// <summary>
        /// Aborts the running test; its end comes as the AbortExecutionEndEvent.
        /// </summary>
        [Tag("ServiceCall")]
        public void AbortExecution()
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.TestService_AbortExecution, this.currentFunction);
            this.StopPressureTimer();
            this.runController.AbortCurrentExecutionRun();
        }

        [Tag("ServiceCall")]
        public bool CanEnterServiceEnvironment()
        {
            return this.HasPermission(PermissionObject.CanEnterServiceEnvironment);
        }

        [Tag("ServiceCall")]
        public bool CanStartDetectorTest()
        {
            return this.HasPermission(PermissionObject.StartDetectorTest);
        }

        [Tag("ServiceCall")]
        public bool CanPerformFilterCheck()
        {
            return this.HasPermission(PermissionObject.FilterCheckInSystemCheckToolBox);
        }

        [Tag("ServiceCall")]
        public bool CanPerformDetectorTestAsSystemTest()
        {
            return this.HasPermission(PermissionObject.DetectorTest);
        }

        [Tag("ServiceCall")]
        public bool CanPerformLeakageTest()
        {
            return this.HasPermission(PermissionObject.SystemCheckLeakageTest);
        }

        [Tag("ServiceCall")]
        public bool CanPerformSensorAndMovementCheck()
        {
            return this.HasPermission(PermissionObject.CompleteSystemCheckExecution);
        }

        [Tag("ServiceCall")]
        public bool CanPerformSystemCheck()
        {
            return this.HasPermission(PermissionObject.CompleteSystemCheckExecution);
        }

        [Tag("ServiceCall")]
        public bool CanCopyToTroubleshootFolder()
        {
            return this.ResolveService<ISessionController>().HasBinaryPermission(PermissionObject.CreateTroubleshootingFolder);
        }

        [Tag("ServiceCall")]
        public bool CanSaveSystemTestLog()
        {
            return this.ResolveService<ISessionController>().HasBinaryPermission(PermissionObject.CreateTroubleshootingFolder);
        }
        #endregion

        #region Private methods
        private bool HasPermission(PermissionObject permission)
        {
            return this.HardwareStatusController.IsDeviceAvailable()
                && this.ResolveService<ISessionController>().HasBinaryPermission(permission);
        }

        /// <summary>
        /// Starts a test function on a connected, idle instrument.
        /// </summary>
        private void Start(TestFunction function, string logMessage, Action call)
        {
            if (!this.HardwareStatusController.IsDeviceAvailable())
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_DeviceNotConnected);
            }

            if (this.currentFunction != TestFunction.None)
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_InstrumentCallAlreadyRunning);
            }

            if (logMessage != null)
            {
                this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, logMessage);
            }

            this.currentFunction = function;
            try
            {
                call();
            }
            catch
            {
                this.currentFunction = TestFunction.None;
                throw;
            }
        }

        private bool OnEnd(TestFunction function)
        {
            if (this.currentFunction != function)
            {
                return false;
            }

            this.currentFunction = TestFunction.None;
            return true;
        }

        private bool OnEnd<TEvent>(TestFunction function)
            where TEvent : Welrevia.Infrastructure.Events.WelreviaEventBase<EmptyEventArgument>, new()
        {
            if (!this.OnEnd(function))
            {
                return false;
            }

            this.GetEventAggregator().GetEvent<TEvent>().Publish(EmptyEventArgument.Empty);
            return true;
        }

        private int StartDetectorTest(int duration)
        {
            if (!this.DetectorTestPermitted())
            {
                throw new WelreviaMaintenanceServiceException(Messages.TestService_DeviceNotConnected);
            }

            this.detectorData.Clear();
            double riseTime = this.SystemSettings.GetSystemConstants().DefaultRiseTime;
            this.Start(TestFunction.DetectorTest, null, () => this.runController.DetectorTestRun(duration, riseTime));
            return duration;
        }

        private void OnDetectorData(DataEventArgument arg)
        {
            if (this.currentFunction == TestFunction.DetectorTest)
            {
                this.detectorData.Add(arg);
            }
        }

        /// <summary>
        /// The detector counts of each channel and the mean electric current of the detector test.
        /// </summary>
        private void OnDetectorTestRunEnd(EmptyEventArgument arg)
        {
            if (!this.OnEnd(TestFunction.DetectorTest))
            {
                return;
            }

            ResultDetectorTest result = new ResultDetectorTest();
            if (this.detectorData.Count > 0)
            {
                result.CartridgeDependentCurrent = (long)this.detectorData.Average(data => data.ElectricCurrent);
            }

            foreach (ColumnId channel in Enum.GetValues(typeof(ColumnId)))
            {
                DetectorTestChannelResult channelResult = new DetectorTestChannelResult { ChannelId = channel };
                channelResult.DetectorCounts.AddRange(this.detectorData.Where(data => (int)channel < data.DetectorCount.Count).Select(data => data.DetectorCount[(int)channel]));
                result.ResultPerChannel.Add(channelResult);
            }

            this.GetEventAggregator().GetEvent<DetectorTestEndEvent>().Publish(
                new DetectorTestEndEventArgument { Result = result, DetectorTestOk = this.detectorData.Count > 0 });
        }

        private void ReadNextSensor()
        {
            MovementCheckResultEventArgument step = MovementCheckSteps[this.movementCheckResults.Count];
            this.GetEventAggregator().GetEvent<MovementCheckPositionEvent>().Publish(new MovementCheckPositionEventArgument
            {
                MovementCheckType = step.MovementCheckType,
                Direction = step.Direction,
                PositionForMove = step.PositionForMove
            });
            bool towardsFirstSensor = step.PositionForMove == MovementCheckPosition.Front || step.PositionForMove == MovementCheckPosition.Down;
            this.runController.ReadSensorRun(step.Direction, towardsFirstSensor ? SensorPositionRun.Front : SensorPositionRun.Back);
        }

        /// <summary>
        /// One step of the movement check: its result, then the next step, or home, or the end.
        /// </summary>
        private void OnSensor(SensorEventArgument arg)
        {
            if (this.currentFunction != TestFunction.MovementCheck)
            {
                return;
            }

            MovementCheckResultEventArgument step = MovementCheckSteps[this.movementCheckResults.Count];
            MovementCheckResultEventArgument result = new MovementCheckResultEventArgument
            {
                MovementCheckType = step.MovementCheckType,
                Direction = step.Direction,
                PositionForMove = step.PositionForMove,
                StepSuccessful = arg.HitSensor,
                FrontSensor = arg.HitSensor && step.PositionForMove == MovementCheckPosition.Front,
                BackSensor = arg.HitSensor && step.PositionForMove == MovementCheckPosition.Back,
                DownSensor = arg.HitSensor && step.PositionForMove == MovementCheckPosition.Down,
                UpSensor = arg.HitSensor && step.PositionForMove == MovementCheckPosition.Up
            };
            this.movementCheckResults.Add(result);
            this.GetEventAggregator().GetEvent<MovementCheckResultEvent>().Publish(result);

            try
            {
                if (!result.StepSuccessful)
                {
                    this.EndMovementCheck();
                }
                else if (this.movementCheckResults.Count < MovementCheckSteps.Length)
                {
                    this.ReadNextSensor();
                }
                else
                {
                    this.runController.MoveToHomeRun();
                }
            }
            catch (WelreviaException exception)
            {
                this.GetLogger().Log(LogCategory.Exception, exception);
                this.currentFunction = TestFunction.None;
                this.GetEventAggregator().GetEvent<MaintenanceErrorEvent>().Publish(new MaintenanceErrorEventArgument(Messages.TestService_ExecutionError));
            }
        }

        private void OnMoveToHomeRunEnd(EmptyEventArgument arg)
        {
            if (this.currentFunction == TestFunction.MovementCheck)
            {
                this.EndMovementCheck();
            }
            else
            {
                this.OnEnd<MoveToHomeEndEvent>(TestFunction.MoveToHome);
            }
        }

        private void EndMovementCheck()
        {
            this.currentFunction = TestFunction.None;
            bool passed = this.movementCheckResults.Count == MovementCheckSteps.Length && this.movementCheckResults.All(result => result.StepSuccessful);
            if (!passed)
            {
                this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, LogMessages.TestService_MovementCheckError, this.movementCheckResults.Last().PositionForMove);
            }

            SystemTest systemTest = new SystemTest { MovementCheck = new MovementCheck { MovementCheckOk = passed } };
            this.GetEventAggregator().GetEvent<MovementCheckEndEvent>().Publish(new SystemTestEventArgument(systemTest));
        }

        private void OnOpenMainValveRunEnd(EmptyEventArgument arg)
        {
            if (this.currentFunction == TestFunction.PressureTest)
            {
                // The pressure is built up again: the fallback test closes the valve and watches it once more.
                this.runController.CloseMainValveRun();
            }
            else if (!this.OnEnd<OpenMainValveEndEvent>(TestFunction.OpenMainValve))
            {
                this.OnEnd<PressureBuildUpEndEvent>(TestFunction.BuildUpInternalPressure);
            }
        }

        private void OnCloseMainValveRunEnd(EmptyEventArgument arg)
        {
            if (this.currentFunction == TestFunction.PressureTest)
            {
                SystemConstants constants = this.SystemSettings.GetSystemConstants();
                this.StartPressureTimer(this.pressureFallbackStarted ? constants.PressureTestPart2Duration : constants.PressureTestPart1Duration);
            }
            else
            {
                this.OnEnd<CloseMainValveEndEvent>(TestFunction.CloseMainValve);
            }
        }

        private void StartPressureTimer(int durationInSeconds)
        {
            this.StopPressureTimer();
            DateTime end = DateTime.Now.AddSeconds(durationInSeconds);
            this.pressureTimer = this.container.Resolve<IWelreviaDispatcherTimer>();
            this.pressureTimer.Interval = TimeSpan.FromMilliseconds(100);
            this.pressureTimer.Tick += (sender, e) => this.OnPressureTimerTick(end);
            this.pressureTimer.Start();
        }

        private void StopPressureTimer()
        {
            if (this.pressureTimer != null)
            {
                this.pressureTimer.Stop();
                this.pressureTimer = null;
            }
        }

        /// <summary>
        /// Watches the pressure: a decline in the first part starts the fallback test, the end of a part with the
        /// pressure kept passes the test, the end of the fallback test without it fails the test.
        /// </summary>
        private void OnPressureTimerTick(DateTime end)
        {
            InstrumentStatus status = this.HardwareStatusController.GetInstrumentStatus();
            bool pressureKept = status.Pressure1 && status.Pressure2;
            if (!this.pressureFallbackStarted && !pressureKept)
            {
                this.StopPressureTimer();
                this.pressureFallbackStarted = true;
                int duration = this.SystemSettings.GetSystemConstants().PressureTestPart2Duration;
                this.GetEventAggregator().GetEvent<PressureFallbackTestStartEvent>().Publish(new PressureFallbackTestStartEventArgument(duration));
                this.runController.OpenMainValveRun();
            }
            else if (DateTime.Now >= end)
            {
                this.StopPressureTimer();
                this.currentFunction = TestFunction.None;
                LeakageTest leakageTest = new LeakageTest
                {
                    PressureTest1Passed = pressureKept && !this.pressureFallbackStarted,
                    PressureTest2Passed = pressureKept && this.pressureFallbackStarted,
                    ElapsedTime = (DateTime.Now - this.pressureTestStart).TotalSeconds
                };
                if (pressureKept)
                {
                    this.GetEventAggregator().GetEvent<PressureTestEndEvent>().Publish(new PressureTestEventArgument(leakageTest));
                }
                else
                {
                    // the pressure sensors lost since the test started, per minute of the test
                    leakageTest.LeakageRate = (this.pressureAtStart - PressureSensorsKept(status)) * 60 / leakageTest.ElapsedTime;
                    this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, Messages.TestService_LeakageTestError);
                    this.GetEventAggregator().GetEvent<PressureTestFailureEvent>().Publish(new PressureTestEventArgument(leakageTest));
                }
            }
        }

        /// <summary>
        /// The number of pressure sensors that report their pressure.
        /// </summary>
        private static int PressureSensorsKept(InstrumentStatus status)
        {
            return (status.Pressure1 ? 1 : 0) + (status.Pressure2 ? 1 : 0);
        }

        private void OnAbortFinished(EmptyEventArgument arg)
        {
            if (this.currentFunction != TestFunction.None)
            {
                this.StopPressureTimer();
                this.currentFunction = TestFunction.None;
                this.GetEventAggregator().GetEvent<AbortExecutionEndEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        private void OnError(ErrorRunEventArgument arg)
        {
            if (this.currentFunction == TestFunction.None)
            {
                return;
            }

            this.GetLogger().Log(LogLevel.Error, LogCategory.Instrument, StringFormatter.Format(Messages.TestService_ExecutionError_Message, arg.ErrorText));
            this.StopPressureTimer();
            this.currentFunction = TestFunction.None;
            this.GetEventAggregator().GetEvent<MaintenanceErrorEvent>().Publish(new MaintenanceErrorEventArgument(arg.ErrorText));
        }
        #endregion
    }
}
