namespace Welrevia.Instrument.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Instrument.Resources;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.ObjectModel.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Collections;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// Performs the maintenance functions of the instrument through the <see cref="IRunControllerAdapter"/>:
    /// one function at a time, whose end, error or abort it publishes as the maintenance events the workflow
    /// controllers and the maintenance pages wait for.
    /// </summary>
    public class MaintenanceService : ServiceBase, IMaintenanceService
    {
        /// <summary>
        /// The maintenance functions, named as the MaintenanceFunction_* messages.
        /// </summary>
        private enum MaintenanceFunction
        {
            None,
            Purge,
            LongPurge,
            OpenPurgeValve,
            EmptyN2Bottle,
            LatchCartridge,
            UnlatchCartridge,
            MoveToHome,
            Park,
            Load,
            MoveMotorStep,
            MoveToMotorPosition,
            MoveToVerticalPosition,
            ReadCurrentAbsolutePosition,
            GetMotorCoordinates,
            SetMotorTeachingValues,
            SetHeight,
            InitMotorTeaching,
            ExecuteInstrumentCommand,
            ExecuteFirmwareCommand,
            ExecuteAction
        }

        #region Fields
        private readonly IRunControllerAdapter runController;
        private MaintenanceFunction currentFunction;
        private string currentCommand;
        private int teachingHeight;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceService"/> class and subscribes to the end,
        /// error and abort events of the run controller.
        /// </summary>
        /// <param name="container">The container.</param>
        public MaintenanceService(IUnityContainer container)
            : base(container)
        {
            this.runController = this.ResolveService<IRunControllerAdapter>();
            IEventAggregator events = this.GetEventAggregator();
            events.GetEvent<LatchCartridgeRunEndEvent>().Subscribe(arg => this.OnEnd<LatchCartridgeEndEvent>(MaintenanceFunction.LatchCartridge));
            events.GetEvent<UnlatchCartridgeRunEndEvent>().Subscribe(arg => this.OnEnd<UnlatchCartridgeEndEvent>(MaintenanceFunction.UnlatchCartridge));
            events.GetEvent<MoveToHomeRunEndEvent>().Subscribe(arg => this.OnEnd<MoveToHomeEndEvent>(MaintenanceFunction.MoveToHome));
            events.GetEvent<MoveToWaterparkRunEndEvent>().Subscribe(arg => this.OnEnd<ParkEndEvent>(MaintenanceFunction.Park));
            events.GetEvent<MoveToLoadBufferRunEndEvent>().Subscribe(arg => this.OnEnd<LoadEndEvent>(MaintenanceFunction.Load));
            events.GetEvent<MoveRelativeRunEndEvent>().Subscribe(arg => this.OnEnd<MoveMotorStepEndEvent>(MaintenanceFunction.MoveMotorStep));
            events.GetEvent<MoveAbsoluteRunEndEvent>().Subscribe(arg => this.OnEnd<MoveToVerticalPositionEndEvent>(MaintenanceFunction.MoveToVerticalPosition));
            events.GetEvent<InitializeStepperBoardsRunEndEvent>().Subscribe(arg => this.OnEnd<InitMotorTeachingEndEvent>(MaintenanceFunction.InitMotorTeaching));
            events.GetEvent<OpenPurgeValveRunEndEvent>().Subscribe(this.OnOpenPurgeValveRunEnd);
            events.GetEvent<ExecuteActionRunEndEvent>().Subscribe(this.OnExecuteActionRunEnd);
            events.GetEvent<ExecuteCommandRunEndEvent>().Subscribe(this.OnExecuteCommandRunEnd);
            events.GetEvent<ResponseEvent>().Subscribe(this.OnResponse);
            events.GetEvent<WriteMotorCoordinatesRunEndEvent>().Subscribe(this.OnWriteMotorCoordinatesRunEnd);
            events.GetEvent<SetHeightRunEndEvent>().Subscribe(arg => this.OnEnd(MaintenanceFunction.SetHeight));
            events.GetEvent<AbsolutePositionEvent>().Subscribe(arg => this.OnEnd(MaintenanceFunction.ReadCurrentAbsolutePosition));
            events.GetEvent<MotorCoordinatesEvent>().Subscribe(arg => this.OnEnd(MaintenanceFunction.GetMotorCoordinates));
            events.GetEvent<AbortFinishedRunEvent>().Subscribe(this.OnAbortFinished);
            events.GetEvent<ErrorRunEvent>().Subscribe(this.OnError);
        }

        #region Private properties
        private IHardwareStatusController HardwareStatusController
        {
            get { return this.ResolveService<IHardwareStatusController>(); }
        }

        private SystemConstants SystemConstants
        {
            get { return this.ResolveService<ISystemSettingsService>().GetSystemConstants(); }
        }
        #endregion

        #region IMaintenanceService
        /// <summary>
        /// Asks for a cartridge detection
        /// </summary>
        [Tag("ServiceCall")]
        public bool IsCartridgeInserted()
        {
            return this.HardwareStatusController.IsCartridgeInserted();
        }

        /// <summary>
        /// Saves the absolute motor coordinates taught with row D, marker 1 and the height in the storage card;
        /// the other positions follow from the offsets of the system constants.
        /// </summary>
        [Tag("ServiceCall")]
        public void SetMotorTeachingValues(int rowDY, int marker1Y, int heightZ)
        {
            SystemConstants constants = this.SystemConstants;
            MotorCoordinates coordinates;
            try
            {
                coordinates = new MotorCoordinates
                {
                    AbsolutePositionMarker1 = checked((short)marker1Y),
                    AbsolutePositionWaterpark = checked((short)(marker1Y + constants.PositionOffsetWaterparkFromMarker1)),
                    AbsolutePositionWaterinject = checked((short)(marker1Y + constants.PositionOffsetWaterinjectFromMarker1)),
                    AbsolutePositionBuffer = checked((short)(marker1Y + constants.PositionOffsetBufferFromMarker1)),
                    AbsolutePositionMarker2 = checked((short)(marker1Y + constants.PositionOffsetMarker2FromMarker1)),
                    AbsolutePositionRowA = checked((short)(rowDY + constants.PositionOffsetRowAFromRowD)),
                    AbsolutePositionRowH = checked((short)(rowDY + constants.PositionOffsetRowHFromRowD)),
                    AbsolutePositionHeight = checked((short)heightZ)
                };
            }
            catch (OverflowException exception)
            {
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_OverflowInSetMotorTeaching, exception);
            }

            if (new[] { coordinates.AbsolutePositionWaterpark, coordinates.AbsolutePositionWaterinject, coordinates.AbsolutePositionBuffer, coordinates.AbsolutePositionMarker1, coordinates.AbsolutePositionMarker2, coordinates.AbsolutePositionRowA, coordinates.AbsolutePositionRowH, coordinates.AbsolutePositionHeight }.Any(position => position < 0))
            {
                this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, LogMessages.MaintenanceService_NegativeMotorCoordinates);
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_MotorCoordinatesNotSet);
            }

            this.teachingHeight = heightZ;
            this.Start(MaintenanceFunction.SetMotorTeachingValues, LogMessages.MaintenanceService_SetMotorTeachingValues, () => this.runController.WriteMotorCoordinatesRun(coordinates));
        }

        /// <summary>
        /// Sets the sensor and hardware values for Height-Z motor
        /// </summary>
        [Tag("ServiceCall")]
        public void SetHeight()
        {
            this.Start(MaintenanceFunction.SetHeight, LogMessages.MaintenanceService_SetHeight, () => this.runController.SetHeightRun(this.teachingHeight));
        }

        /// <summary>
        /// Reads the motor coordinates; they come with the MotorCoordinatesEvent.
        /// </summary>
        [Tag("ServiceCall")]
        public void GetMotorCoordinates()
        {
            this.Start(MaintenanceFunction.GetMotorCoordinates, LogMessages.MaintenanceService_GetMotorCoordinates, this.runController.ReadMotorCoordinatesRun);
        }

        /// <summary>
        /// Get the current absolute position of Motor-Y | Motor-Z; it comes with the AbsolutePositionEvent.
        /// </summary>
        [Tag("ServiceCall")]
        public void ReadCurrentAbsolutePosition(MotorRun motor)
        {
            this.Start(MaintenanceFunction.ReadCurrentAbsolutePosition, LogMessages.MaintenanceService_ReadCurrentAbsolutePosition, () => this.runController.ReadCurrentAbsolutePositionRun(motor));
        }

        /// <summary>
        /// Move a motor by its steps
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveMotorStep(MotorRun motor, int steps)
        {
            this.Start(MaintenanceFunction.MoveMotorStep, LogMessages.MaintenanceService_MoveMotorStep, () => this.runController.MoveRelativeRun(motor, steps));
        }

        /// <summary>
        /// Moves the motor to the specified position (an action without voltage).
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveToMotorPosition(Position pos)
        {
            if (pos == Position.None)
            {
                this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, LogMessages.MaintenanceService_PositionNotSupported, pos);
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_Error_No_Function);
            }

            MethodAction action = new MethodAction { Action = ActionType.None, Position = pos };
            this.Start(MaintenanceFunction.MoveToMotorPosition, LogMessages.MaintenanceService_MoveToMotorPosition, () => this.runController.ExecuteActionRun(action));
        }

        /// <summary>
        /// Moves Y and Z motor to the defined position: down to the height taught, or up.
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveToVerticalPosition(VerticalPosition pos)
        {
            this.Start(MaintenanceFunction.MoveToVerticalPosition, LogMessages.MaintenanceService_MoveToVerticalPosition, () => this.runController.MoveAbsoluteRun(this.teachingHeight, pos == VerticalPosition.Up));
        }

        /// <summary>
        /// Move both motors to their home position
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveToHome()
        {
            this.Start(MaintenanceFunction.MoveToHome, LogMessages.MaintenanceService_MoveToHome, this.runController.MoveToHomeRun);
        }

        /// <summary>
        /// Initializes the motor teaching execution.
        /// </summary>
        [Tag("ServiceCall")]
        public void InitMotorTeaching()
        {
            this.Start(MaintenanceFunction.InitMotorTeaching, LogMessages.MaintenanceService_InitMotorTeaching, this.runController.InitializeStepperBoardsRun);
        }

        /// <summary>
        /// Cancels the motor teaching the execution.
        /// </summary>
        [Tag("ServiceCall")]
        public void CancelMotorTeaching()
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.MaintenanceService_CancelMotorTeaching);
            this.AbortExecution();
        }

        /// <summary>
        /// Moves device to park position. Called from initialize dialog.
        /// </summary>
        [Tag("ServiceCall")]
        public void Park()
        {
            this.Start(MaintenanceFunction.Park, LogMessages.MaintenanceService_Park, this.runController.MoveToWaterparkRun);
        }

        /// <summary>
        /// Moves device to load position. Called from initialize dialog.
        /// </summary>
        [Tag("ServiceCall")]
        public void Load()
        {
            this.Start(MaintenanceFunction.Load, LogMessages.MaintenanceService_Load, this.runController.MoveToLoadBufferRun);
        }

        /// <summary>
        /// Execute a device command with no parameter
        /// </summary>
        [Tag("ServiceCall")]
        public void ExecuteInstrumentCommand(string command)
        {
            this.currentCommand = command;
            this.Start(MaintenanceFunction.ExecuteInstrumentCommand, LogMessages.MaintenanceService_ExecuteInstrumentCommand, () => this.runController.ExecuteCommandRun(command));
        }

        /// <summary>
        /// Execute a device command with parameter list, checked against the command's parameter count and types.
        /// </summary>
        [Tag("ServiceCall")]
        public void ExecuteFirmwareCommand(FirmwareCommand commandToExecute, List<string> parameterList)
        {
            if (commandToExecute == null || !this.SystemConstants.FirmwareCommands.Any(command => command.Command == commandToExecute.Command))
            {
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_FirmwareCommandNotInList);
            }

            List<FirmwareCommandData> parameterData = commandToExecute.FirmwareCommandDataList.ToList();
            int required = parameterData.Count(data => data.Necessity != Necessity.Optional);
            if (parameterList.Count < required || parameterList.Count > commandToExecute.ParamCount)
            {
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_WrongParamCount);
            }

            for (int index = 0; index < parameterList.Count && index < parameterData.Count; index++)
            {
                int integer;
                double number;
                bool valid = parameterData[index].DataType == DataType.INT
                    ? int.TryParse(parameterList[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out integer)
                    : double.TryParse(parameterList[index], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                if (!valid)
                {
                    throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_WrongParamType);
                }
            }

            string commandLine = string.Join(" ", new[] { commandToExecute.Command }.Concat(parameterList));
            this.currentCommand = commandLine;
            this.Start(MaintenanceFunction.ExecuteFirmwareCommand, LogMessages.MaintenanceService_ExecuteFirmwareCommand, () => this.runController.ExecuteCommandRun(commandLine));
        }

        /// <summary>
        /// Executes the method actions.
        /// </summary>
        [Tag("ServiceCall")]
        public void ExecuteAction(MethodAction methodAction)
        {
            this.currentCommand = methodAction.Action.ToString();
            this.Start(MaintenanceFunction.ExecuteAction, LogMessages.MaintenanceService_ExecuteAction, () => this.runController.ExecuteActionRun(methodAction));
        }

        /// <summary>
        /// Gets the instrument command names.
        /// </summary>
        [Tag("ServiceCall")]
        public WelreviaObservableList<FirmwareCommand> GetInstrumentCommandNames()
        {
            this.GetLogger().Log(LogLevel.Verbose, LogCategory.Instrument, LogMessages.MaintenanceService_GetInstrumentCommandNames);
            return this.SystemConstants.FirmwareCommands;
        }

        /// <summary>
        /// Purges the cartridge at the purge position for the purge duration.
        /// </summary>
        /// <returns>The duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int Purge()
        {
            SystemConstants constants = this.SystemConstants;
            return this.StartPurgeAction(MaintenanceFunction.Purge, LogMessages.MaintenanceService_Purge, constants.PurgePosition, constants.PurgeDuration);
        }

        /// <summary>
        /// Purges the cartridge at the long purge position for the long purge duration.
        /// </summary>
        /// <returns>The duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int LongPurge()
        {
            SystemConstants constants = this.SystemConstants;
            return this.StartPurgeAction(MaintenanceFunction.LongPurge, LogMessages.MaintenanceService_LongPurge, constants.LongPurgePosition, constants.LongPurgeDuration);
        }

        /// <summary>
        /// Opens the purge valve for the filter check purge duration.
        /// </summary>
        /// <returns>The duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int OpenPurgeValve()
        {
            int duration = this.SystemConstants.FilterCheckPurgeDuration;
            this.Start(MaintenanceFunction.OpenPurgeValve, LogMessages.MaintenanceService_PurgeFilterCheck, () => this.runController.OpenPurgeValveRun(duration * 1000));
            return duration;
        }

        /// <summary>
        /// Latch the cartridge.
        /// </summary>
        [Tag("ServiceCall")]
        public void LatchCartridge()
        {
            this.Start(MaintenanceFunction.LatchCartridge, LogMessages.MaintenanceService_LatchCartridge, this.runController.LatchCartridgeRun);
        }

        /// <summary>
        /// Unlatches the cartridge.
        /// </summary>
        [Tag("ServiceCall")]
        public void UnlatchCartridge()
        {
            this.Start(MaintenanceFunction.UnlatchCartridge, LogMessages.MaintenanceService_UnlatchCartridge, this.runController.UnlatchCartridgeRun);
        }

        /// <summary>
        /// Empties the N2 bottle through the purge valve, for the maximal purge duration.
        /// </summary>
        /// <returns>The duration in seconds.</returns>
        [Tag("ServiceCall")]
        public int EmptyN2Bottle()
        {
            int duration = this.SystemConstants.EmptyingNitrogenCylinderMaxPurgeDuration;
            this.Start(MaintenanceFunction.EmptyN2Bottle, LogMessages.MaintenanceService_EmptyN2Bottle, () => this.runController.OpenPurgeValveRun(duration * 1000));
            return duration;
        }

        /// <summary>
        /// Aborts the running function; its end comes as the AbortExecutionEndEvent.
        /// </summary>
        [Tag("ServiceCall")]
        public void AbortExecution()
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.MaintenanceService_AbortExecution, this.currentFunction);
            this.runController.AbortCurrentExecutionRun();
        }

        [Tag("ServiceCall")]
        public bool CanEnterServiceEnvironment()
        {
            return this.HasPermission(PermissionObject.CanEnterServiceEnvironment);
        }

        [Tag("ServiceCall")]
        public bool CanLatchUnlatchCartridge()
        {
            return this.HasPermission(PermissionObject.LatchUnlatchCartridge);
        }

        [Tag("ServiceCall")]
        public bool CanPerformMotorTeaching()
        {
            return this.HasPermission(PermissionObject.PerformMotorTeaching);
        }

        [Tag("ServiceCall")]
        public bool CanPurge()
        {
            return this.HasPermission(PermissionObject.PerformCartridgePurge);
        }

        [Tag("ServiceCall")]
        public bool CanEmptyN2Bottle()
        {
            return this.HasPermission(PermissionObject.MaintenanceEmptyN2Bottle);
        }

        [Tag("ServiceCall")]
        public bool CanControlInstrumentViaTerminal()
        {
            return this.HasPermission(PermissionObject.InstrumentControlViaTerminal);
        }

        [Tag("ServiceCall")]
        public bool CanPerformLoadPosition()
        {
            return this.HasPermission(PermissionObject.CanRunMaintenance);
        }

        [Tag("ServiceCall")]
        public bool CanPerformParkPosition()
        {
            return this.HasPermission(PermissionObject.CanRunMaintenance);
        }
        #endregion

        #region Private methods
        private bool HasPermission(PermissionObject permission)
        {
            return this.HardwareStatusController.IsDeviceAvailable()
                && this.ResolveService<ISessionController>().HasBinaryPermission(permission);
        }

        private int StartPurgeAction(MaintenanceFunction function, string logMessage, Position position, int duration)
        {
            MethodAction action = new MethodAction { Action = ActionType.Purge, Position = position, Duration = duration };
            this.Start(function, logMessage, () => this.runController.ExecuteActionRun(action));
            return duration;
        }

        /// <summary>
        /// Starts a maintenance function on a connected, idle instrument.
        /// </summary>
        private void Start(MaintenanceFunction function, string logMessage, Action call)
        {
            if (!this.HardwareStatusController.IsDeviceAvailable())
            {
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_DeviceNotConnected);
            }

            if (this.currentFunction != MaintenanceFunction.None)
            {
                throw new WelreviaMaintenanceServiceException(Messages.MaintenanceService_InstrumentCallAlreadyRunning);
            }

            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, logMessage);
            this.currentFunction = function;
            try
            {
                call();
            }
            catch
            {
                this.currentFunction = MaintenanceFunction.None;
                throw;
            }
        }

        /// <summary>
        /// Ends the function when it is the running one; returns whether it was.
        /// </summary>
        private bool OnEnd(MaintenanceFunction function)
        {
            if (this.currentFunction != function)
            {
                return false;
            }

            this.currentFunction = MaintenanceFunction.None;
            return true;
        }

        private bool OnEnd<TEvent>(MaintenanceFunction function)
            where TEvent : Welrevia.Infrastructure.Events.WelreviaEventBase<EmptyEventArgument>, new()
        {
            if (!this.OnEnd(function))
            {
                return false;
            }

            this.GetEventAggregator().GetEvent<TEvent>().Publish(EmptyEventArgument.Empty);
            return true;
        }

        private void OnOpenPurgeValveRunEnd(EmptyEventArgument arg)
        {
            if (!this.OnEnd<OpenPurgeValveEndEvent>(MaintenanceFunction.OpenPurgeValve))
            {
                this.OnEnd<OpenPurgeValveEndEvent>(MaintenanceFunction.EmptyN2Bottle);
            }
        }

        private void OnExecuteActionRunEnd(EmptyEventArgument arg)
        {
            if (this.OnEnd(MaintenanceFunction.ExecuteAction))
            {
                this.PublishTerminalResponse(TerminalResponseType.Action, StringFormatter.Format(Messages.MaintenanceService_CommandPerformed, this.currentCommand));
            }
            else if (!this.OnEnd<PurgeEndEvent>(MaintenanceFunction.Purge) && !this.OnEnd<LongPurgeEndEvent>(MaintenanceFunction.LongPurge))
            {
                this.OnEnd<MoveToMotorPositionEndEvent>(MaintenanceFunction.MoveToMotorPosition);
            }
        }

        private void OnExecuteCommandRunEnd(EmptyEventArgument arg)
        {
            if (this.OnEnd(MaintenanceFunction.ExecuteInstrumentCommand) || this.OnEnd(MaintenanceFunction.ExecuteFirmwareCommand))
            {
                this.PublishTerminalResponse(TerminalResponseType.Command, StringFormatter.Format(Messages.MaintenanceService_CommandPerformed, this.currentCommand));
            }
        }

        private void OnResponse(ResponseEventArgument arg)
        {
            if (this.currentFunction == MaintenanceFunction.ExecuteInstrumentCommand || this.currentFunction == MaintenanceFunction.ExecuteFirmwareCommand)
            {
                this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.MaintenanceService_OnResponse, this.currentCommand, arg.Response);
                this.PublishTerminalResponse(TerminalResponseType.Command, arg.Response);
            }
        }

        private void OnWriteMotorCoordinatesRunEnd(EmptyEventArgument arg)
        {
            if (this.OnEnd(MaintenanceFunction.SetMotorTeachingValues))
            {
                this.SetHeight();
            }
        }

        private void PublishTerminalResponse(TerminalResponseType responseType, string response)
        {
            this.GetEventAggregator().GetEvent<TerminalResponseEvent>().Publish(new TerminalResponseEventArgument(responseType, response));
        }

        private void OnAbortFinished(EmptyEventArgument arg)
        {
            if (this.currentFunction != MaintenanceFunction.None)
            {
                this.currentFunction = MaintenanceFunction.None;
                this.GetEventAggregator().GetEvent<AbortExecutionEndEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        private void OnError(ErrorRunEventArgument arg)
        {
            if (this.currentFunction == MaintenanceFunction.None)
            {
                return;
            }

            this.GetLogger().Log(LogLevel.Error, LogCategory.Instrument, Messages.MaintenanceService_ExecutionError + " " + arg.ErrorText);
            this.currentFunction = MaintenanceFunction.None;
            this.GetEventAggregator().GetEvent<MaintenanceErrorEvent>().Publish(new MaintenanceErrorEventArgument(arg.ErrorText));
        }
        #endregion
    }
}
