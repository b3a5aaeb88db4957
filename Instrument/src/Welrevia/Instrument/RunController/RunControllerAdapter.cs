#pragma warning disable 1591
#define CODE_ANALYSIS

namespace Welrevia.Instrument.RunController
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;
    using RunControllerEventData = Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;

    /// <summary>
    /// This class wraps all functionality of the C++ Run Controller (in Welrevia.Instrument.RunController.dll)
    /// required in Welrevia.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "not complex")]
    [SuppressMessage(
        "Microsoft.Design",
        "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
        Justification = "Disposable types required until application exit.")]
    public partial class RunControllerAdapter : ServiceBase, IRunControllerAdapter
    {
        SendAbortEvent sendAbortEvent;
        SendAbsolutePositionEvent sendAbsolutePositionEvent;
        SendActionStartedEvent sendActionStartedEvent;
        SendCartridgeEvent sendCartridgeEvent;
        SendResponseEvent sendResponseEvent;
        SendEndPointEvent sendEndPointEvent;
        SendDataEvent sendDataEvent;
        SendErrorEvent sendErrorEvent;
        SendInstrumentIdEvent sendInstrumentIdEvent;
        SendMotorCoordinatesEvent sendMotorCoordinatesEvent;
        SendSensorEvent sendSensorEvent;
        SendStatusEvent sendStatusEvent;
        SendTraceEvent sendTraceEvent;
        SendVoidEndEvent sendVoidEndEvent;
        SetSettingValue setSettingValue;
        GetSettingValue getSettingValue;

        ////
        //// Members
        ////
        IWelreviaDispatcher dispatcher;
        ISystemSettingsService systemSettings;

        #region members of the definition of the 'Stellenbosch contract'
        /// <summary>
        /// Indicates the current method execution running on the instrument,
        /// AsynchronousMethodsVoid.NoMethod if nothing is executing currently.
        /// </summary>
        private AsynchronousMethodsVoid currentAsynchronousMethod;

        /// <summary>
        /// Used to show that the QX has aborted the request as ordered by
        /// AbortCurrentRequest().
        /// </summary>
        private uint latestRequestNumberAbortedStatusToBeSend;

        /// <summary>
        /// Keeps track of the last request number.
        /// </summary>
        private uint lastRequestNumber;

        /// <summary>
        /// Signaling event for internal use (between threads)
        /// </summary>
        private EventWaitHandle isDataSendAlowed;

        /// <summary>
        /// Determines if we would like to have the RC process to be aborted.
        /// This will stop the waiting by not sending completed run events to the UI.
        /// </summary>
        private bool isProcesOfAbortEventRequested;

        /// <summary>
        ///  Shows that we ordered the RC to abort the current execution.
        /// </summary>
        private bool isAbortCurrentExecutionOrdered;

        /// <summary>
        /// Contains a reference to the abort event structure.
        /// </summary>
        private AbortEventRun abortEvent;

        /// <summary>
        /// Stores the name of the aborted async method after an
        /// AbortCurrentExecution these strings use the values of the
        /// <see cref="AsynchronousMethodsVoid"/> enum.
        /// </summary>
        private string abortedMethodName;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RunControllerAdapter"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RunControllerAdapter(IUnityContainer container) :
            base(container)
        {
            #region members of the definition of the 'Stellenbosch contract'
            this.dispatcher = container.Resolve<IWelreviaDispatcher>();
            this.systemSettings = base.ResolveService<ISystemSettingsService>();
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;
            this.isDataSendAlowed = new EventWaitHandle(false, EventResetMode.AutoReset);

            // Subscribe to local events
            this.GetEventAggregator().GetEvent<ApplicationExitEvent>().Subscribe(this.OnApplicationExit);

            this.InitializeLibraryRun();

            this.abortEvent.AbortedRequestId = -1;
            this.abortEvent.RequestId = -1;
            this.abortedMethodName = string.Empty;
            #endregion
        }

        /// <summary>
        /// Handle application exit, i.e. release the library when the application exits.
        /// </summary>
        /// <param name="arg">Aggregate event argument</param>
        private void OnApplicationExit(EmptyEventArgument arg)
        {
            // Wait 20 seconds if needed untill current execution is finished.
            if (this.currentAsynchronousMethod != AsynchronousMethodsVoid.NoMethod)
            {
                // Test if there is currently a request being executed.
                this.isProcesOfAbortEventRequested = true;
                this.AbortCurrentExecutionRun();
                this.isDataSendAlowed.WaitOne(20000);
            }

            this.ReleaseLibraryRun();
        }

        #region contract of 'Stellenbosch process'
        /// <summary>
        /// Handles an error; always returns to noly asynchronous method run.
        /// </summary>
        /// <param name="message">Message to be logged and send to the user
        /// interface</param>
        /// <param name="parameter">Optional parameters in the (error) message or resource</param>
        private void HandleError(string message, params object[] parameter)
        {
            this.lastRequestNumber = 0;
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;

            string msgFormatted = StringFormatter.Format(message, parameter);
            RunControllerEventData.ErrorRunEventArgument eventArgument =
                new RunControllerEventData.ErrorRunEventArgument(msgFormatted);
            this.SendEvent<ErrorRunEvent, RunControllerEventData.ErrorRunEventArgument>(eventArgument);
        }

        /// <summary>
        /// Converts an enum as a number to a string rapresentation.
        /// </summary>
        /// <typeparam name="T">Class of enum, can be one of <see cref="Welrevia.ObjectModel.Models.Utilities"/>.</typeparam>
        /// <param name="number">Enumeration item number.</param>
        /// <returns>Enumeration, returns only when conversion is possible.</returns>
        private T NumToEnum<T>(int number)
        {
            return (T)Enum.ToObject(typeof(T), number);
        }

        /// <summary>
        /// Launch the send event on the UI thread. Note that this method will never cause deadlock
        /// on the caller thread in case the native code calls this method through a callback.
        /// </summary>
        /// <typeparam name="T">Event class to use.</typeparam>
        /// <typeparam name="A">EventArgument class to use in the event.</typeparam>
        /// <param name="runEventArgument">EventArgument of a RunController event.</param>
        private void SendEvent<T, A>(A runEventArgument)
            where T : WelreviaEventBase<A>, new()
        {
            Welrevia.Instrument.RunController.RunControllerAdapter.SendEventDelegate<A> syncDelegate =
                new Welrevia.Instrument.RunController.RunControllerAdapter.SendEventDelegate<A>(
                    this.SendEventDelegateRel<T, A>);
            this.dispatcher.BeginInvoke(syncDelegate, runEventArgument);
        }

        /// <summary>
        /// Publishes a RunController event; called on the UI thread through <see cref="SendEvent{T, A}"/>.
        /// </summary>
        /// <typeparam name="T">Event class to use.</typeparam>
        /// <typeparam name="A">EventArgument class to use in the event.</typeparam>
        /// <param name="runEventArgument">EventArgument of a RunController event.</param>
        private void SendEventDelegateRel<T, A>(A runEventArgument)
            where T : WelreviaEventBase<A>, new()
        {
            this.GetEventAggregator().GetEvent<T>().Publish(runEventArgument);
        }

        /// <summary>
        /// Check if the method execution and the request is the correct one.
        /// Deactivate the wait ofthe current method.
        /// </summary>
        /// <param name="requestNumber">Request number of the calling function.</param>
        /// <param name="method">Enum for asynchronous method calls.</param>
        /// <returns>True if the request number and not equal to the last or the method is not equal
        /// to the last.</returns>
        private bool CheckRequestNumberAndAsyncMethodReturn(int requestNumber, AsynchronousMethodsVoid method)
        {
            bool error = false;

            if (this.currentAsynchronousMethod != method &&
                method != AsynchronousMethodsVoid.NoMethod)
            {
                error = true;
                this.HandleError(
                    Instrument.Resources.Messages.RunControllerAdapter_WrongAsyncMethod,
                    this.currentAsynchronousMethod,
                    method);
            }

            this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;

            if (!error && requestNumber != this.lastRequestNumber)
            {
                error = true;
                this.HandleError(
                    Instrument.Resources.Messages.RunControllerAdapter_WrongRequestNumber,
                    this.lastRequestNumber.ToString(CultureInfo.CurrentCulture),
                    requestNumber.ToString(CultureInfo.CurrentCulture));
            }

            this.lastRequestNumber = 0;

            this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;
            return error;
        }

        /// <summary>
        /// Check if a new order to the instrument is allowed to send.
        /// </summary>
        /// <param name="method">Enum for asynchronous method calls.</param>
        private void CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid method)
        {
            if (this.currentAsynchronousMethod != AsynchronousMethodsVoid.NoMethod)
            {
                throw new WelreviaRunControllerException(
                    StringFormatter.Format(
                    Instrument.Resources.Messages.RunControllerAdapter_IsBusy,
                    method,
                    this.currentAsynchronousMethod));
            }
        }

        /// <summary>
        /// checks if the current response relates to an aborted run
        /// </summary>
        /// <param name="requestId">the request id included in an event struct</param>
        /// <returns>true if there was an abort process ongoing and the request id is the same as
        /// that of the aborted run</returns>
        private bool IsAbortedRunResponse(int requestId)
        {
            if (this.isAbortCurrentExecutionOrdered &&
                requestId == this.abortEvent.AbortedRequestId)
            {
                // log that we have an aborted request running in the background
                this.GetLogger().Log(
                    LogLevel.Warning,
                    LogCategory.Instrument,
                    Instrument.Resources.LogMessages.RunControllerAdapter_ResponseForAbortedRequestIgnored,
                    requestId,
                    this.abortedMethodName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates an array of strings from an unmanaged memory block.
        /// </summary>
        /// <typeparam name="T">type of unmanaged string (i.e. ANSI or UNICODE)</typeparam>
        /// <param name="size">number of strings in the array</param>
        /// <param name="root">address (in UM) of the first string</param>
        /// <returns>returns the managed array of strings.</returns>
        [SuppressMessage(
            "Microsoft.Security",
            "CA2122",
            Justification = "There is no security risk in this code.")]
        private string[] IntPtrToStringArray<T>(int size, IntPtr root)
            where T : struct
        {
            IntPtr[] ptr = new IntPtr[size];
            Marshal.Copy(root, ptr, 0, size);

            string[] result = new string[size];

            for (int i = 0; i < size; i++)
            {
                if (typeof(T) == typeof(ushort))
                {
                    result[i] = Marshal.PtrToStringUni(ptr[i]); // For UNICODE strings.
                }
                else if (typeof(T) == typeof(char))
                {
                    result[i] = Marshal.PtrToStringAnsi(ptr[i]); // For ANSI strings.
                }
                else
                {
                    if (typeof(T) == typeof(Int64))
                    {
                        result[i] = Marshal.PtrToStringBSTR(ptr[i]); // For UNICODE strings (BSTR).
                    }
                }

                Marshal.FreeCoTaskMem(ptr[i]);
            }

            return result;
        }

        /// <summary>
        /// Translate an Action type from the method dat a model to the RC equivalent
        /// </summary>
        /// <param name="type">The Method model type to translate to the RC equivalent</param>
        /// <returns>The corresponding Runcontroller ActionTypeRun.</returns>
        private ActionTypeRun MapAction2Run(ActionType type)
        {
            ActionTypeRun result = ActionTypeRun.ActionNone;

            switch (type)
            {
                case ActionType.None:
                    result = ActionTypeRun.ActionNone;
                    break;
                case ActionType.Purge:
                    result = ActionTypeRun.Purge;
                    break;
                case ActionType.Inject:
                case ActionType.SampleInject:
                    result = ActionTypeRun.Inject;
                    break;
                case ActionType.Separate:
                    result = ActionTypeRun.Separate;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Translate a position type from the Method data model to the RC Equivalent
        /// </summary>
        /// <param name="pos">The method data model position to translate to the RC equivalent</param>
        /// <returns>The corresponding Runcontroller LogicalPositionRun.</returns>
        private LogicalPositionRun MapPosition(Position pos)
        {
            LogicalPositionRun result = LogicalPositionRun.LogicalPositionCapillaryLoad;

            switch (pos)
            {
                case Position.Buf:
                    result = LogicalPositionRun.LogicalPositionBuffer;
                    break;
                case Position.B:
                    result = LogicalPositionRun.RowB;
                    break;
                case Position.C:
                    result = LogicalPositionRun.RowC;
                    break;
                case Position.D:
                    result = LogicalPositionRun.RowD;
                    break;
                case Position.E:
                    result = LogicalPositionRun.RowE;
                    break;
                case Position.M1:
                    result = LogicalPositionRun.LogicalPositionMarkerA;
                    break;
                case Position.M2:
                    result = LogicalPositionRun.LogicalPositionMarkerH;
                    break;
                case Position.A:
                    result = LogicalPositionRun.LogicalPositionRowA;
                    break;
                case Position.H:
                    result = LogicalPositionRun.LogicalPositionRowH;
                    break;
                case Position.WI:
                    result = LogicalPositionRun.LogicalPositionWaterinject;
                    break;
                case Position.WP:
                    result = LogicalPositionRun.LogicalPositionWaterpark;
                    break;
                case Position.F:
                    result = LogicalPositionRun.RowF;
                    break;
                case Position.G:
                    result = LogicalPositionRun.RowG;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Will map a MethodAction constructed as per the Device Communication Protocol to the format used by the Run Controller.
        /// This implies mapping the enums used from the Run Controller to the the Device Communication Protocol definition.
        /// </summary>
        /// <param name="action">The MethodAction as from the Device Communication Protocol.</param>
        /// <returns>ActionRun with the RunController definitions for action, logical positions and the voltage in mV</returns>
        private ActionRun MapMethodAction2RunAction(MethodAction action)
        {
            return new ActionRun()
            {
                ActionId = (short)this.MapAction2Run(action.Action),
                Voltage = (int)(action.Voltage * 1000),
                LogicalPosition = (short)this.MapPosition(action.Position),
                Duration = action.Duration
            };
        }

        /// <summary>
        /// Will map a list of MethodAction constructed as per the Device Communication Protocol to the format used by the Run Controller.
        /// This implies mapping the enums used from the Run Controller to the the Device Communication Protocol definition.
        /// </summary>
        /// <param name="actions">the ordered list of MethodActions</param>
        /// <returns>an ordered ActionRun array.</returns>
        private ActionRun[] GetActionRunArrayFromList(List<MethodAction> actions)
        {
            ActionRun[] list = new ActionRun[actions.Count];
            int index = 0;
            foreach (MethodAction action in actions)
            {
                // produces the proper ActionRun struct (nothing here needs to be wrapped in the array)
                list[index++] = this.MapMethodAction2RunAction(action);
            }

            return list;
        }

        #region contract of 'Hannover process'
        #region Real-time thread methods
        /// <summary>
        /// Initializes the library following the RunController API instructions.
        /// </summary>
        [Tag("ServiceCall")]
        public void InitializeLibraryRun()
        {
            // Creates instances of the callback function WARNING:
            // Keeping a reference in a field is very important,
            // otherwise the garbage collector might corrupt the callback functionality.
            this.sendAbortEvent = new SendAbortEvent(this.SendAbortEventCallback);
            this.sendAbsolutePositionEvent = new SendAbsolutePositionEvent(
                this.SendAbsolutePositionEventCallback);
            this.sendActionStartedEvent = new SendActionStartedEvent(this.SendActionStartedEventCallback);
            this.sendCartridgeEvent = new SendCartridgeEvent(this.SendCartridgeEventCallback);
            this.sendResponseEvent = new SendResponseEvent(this.SendResponseEventCallback);
            this.sendEndPointEvent = new SendEndPointEvent(this.SendEndPointEventCallback);
            this.sendDataEvent = new SendDataEvent(this.SendDataEventCallback);
            this.sendErrorEvent = new SendErrorEvent(this.SendErrorEventCallback);
            this.sendInstrumentIdEvent = new SendInstrumentIdEvent(this.SendInstrumentIdEventCallback);
            this.sendMotorCoordinatesEvent = new SendMotorCoordinatesEvent(this.SendMotorCoordinatesEventCallback);
            this.sendSensorEvent = new SendSensorEvent(this.SendSensorEventCallback);
            this.sendStatusEvent = new SendStatusEvent(this.SendStatusEventCallback);
            this.sendTraceEvent = new SendTraceEvent(this.SendTraceEventCallback);
            this.sendVoidEndEvent = new SendVoidEndEvent(this.SendVoidEndEventCallback);
            this.setSettingValue = new SetSettingValue(this.SetSettingValueCallback);
            this.getSettingValue = new GetSettingValue(this.GetSettingValueCallback);

            // Registers all callback functions which need to be called from unmanaged to managed code.
            NativeMethods.RegisterSendAbortEvent(this.sendAbortEvent);
            NativeMethods.RegisterSendAbsolutePositionEvent(this.sendAbsolutePositionEvent);
            NativeMethods.RegisterSendActionStartedEvent(this.sendActionStartedEvent);
            NativeMethods.RegisterSendCartridgeEvent(this.sendCartridgeEvent);
            NativeMethods.RegisterSendResponseEvent(this.sendResponseEvent);
            NativeMethods.RegisterSendEndPointEvent(this.sendEndPointEvent);
            NativeMethods.RegisterSendDataEvent(this.sendDataEvent);
            NativeMethods.RegisterSendErrorEvent(this.sendErrorEvent);
            NativeMethods.RegisterSendInstrumentIdEvent(this.sendInstrumentIdEvent);
            NativeMethods.RegisterSendMotorCoordinatesEvent(this.sendMotorCoordinatesEvent);
            NativeMethods.RegisterSendSensorEvent(this.sendSensorEvent);
            NativeMethods.RegisterSendStatusEvent(this.sendStatusEvent);
            NativeMethods.RegisterSendTraceEvent(this.sendTraceEvent);
            NativeMethods.RegisterSendVoidEndEvent(this.sendVoidEndEvent);
            NativeMethods.RegisterSetSettingValueCallback(this.setSettingValue);
            NativeMethods.RegisterGetSettingValueCallback(this.getSettingValue);

            // Initializes the library as required in the API specification.
            NativeMethods.InitializeLibrary();
        }
        #endregion
        #endregion

        #region Methods called by unit tests that test the mock library

        /// <summary>
        /// Gets a property from the mock device controller.
        /// </summary>
        /// <param name="key">Key of the requested property.</param>
        /// <returns>Value of the requested property.</returns>
        [Tag("ServiceCall")]
        public string GetMockDeviceProperty(MockProperty key)
        {
            return NativeMethods.GetMockDeviceProperty((short)key);
        }

        /// <summary>
        /// Sets a property of the mock device controller.
        /// </summary>
        /// <param name="key">Key of the property.</param>
        /// <param name="value">Value of the property.</param>
        [Tag("ServiceCall")]
        public void SetMockDeviceProperty(MockProperty key, string value)
        {
            NativeMethods.SetMockDeviceProperty((short)key, value);
        }
        #endregion

        #region Methods to instruct the RC to start asynchronous methods
        /// <summary>
        /// Calls a RunController library function by the same name. Any events that were already received
        /// from the instrument for internal processing will only be processed before function start.
        /// </summary>
        [Tag("ServiceCall")]
        public void AbortCurrentExecutionRun()
        {
            this.abortedMethodName = System.Enum.GetName(typeof(AsynchronousMethodsVoid), this.currentAsynchronousMethod);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.AbortCurrentExecutionRun;
            this.abortEvent.AbortedRequestId = (int)this.latestRequestNumberAbortedStatusToBeSend;
            NativeMethods.AbortCurrentExecution(++this.latestRequestNumberAbortedStatusToBeSend);
            this.abortEvent.RequestId = (int)this.latestRequestNumberAbortedStatusToBeSend;
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
            this.isAbortCurrentExecutionOrdered = true;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// <para>Index</para>
        /// </summary>
        /// <param name="portName">Opens the instrument device connection specified by the devicePath parameter.</param>
        [Tag("ServiceCall")]
        public void ActivateDeviceRun(string portName)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ActivateDeviceRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ActivateDeviceRun;
            NativeMethods.ActivateDevice(++this.latestRequestNumberAbortedStatusToBeSend, portName);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void DeactivateDeviceRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.DeactivateDeviceRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.DeactivateDeviceRun;
            NativeMethods.DeactivateDevice(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void CloseMainValveRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.CloseMainValveRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.CloseMainValveRun;
            NativeMethods.CloseMainValve(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void DecrementCalibrationRunsRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.DecrementCalibrationRunsRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.DecrementCalibrationRunsRun;
            NativeMethods.DecrementCalibrationRuns(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void DecrementRegularRunsRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.DecrementRegularRunsRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.DecrementRegularRunsRun;
            NativeMethods.DecrementRegularRuns(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="duration">in miliseconds to do detection on.</param>
        /// <param name="riseTime">on detection signal (system dependant).</param>
        [Tag("ServiceCall")]
        public void DetectorTestRun(int duration, double riseTime)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.DetectorTestRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.DetectorTestRun;
            NativeMethods.DetectorTest(++this.latestRequestNumberAbortedStatusToBeSend, duration, riseTime);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Execute (one) method action.
        /// </summary>
        /// <param name="action">The method action to be executed, an action consists of an action type, action value
        /// and the logical position to take.</param>
        [Tag("ServiceCall")]
        public void ExecuteActionRun(MethodAction action)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ExecuteActionRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ExecuteActionRun;
            NativeMethods.ExecuteAction(
                ++this.latestRequestNumberAbortedStatusToBeSend,
                this.MapMethodAction2RunAction(action));
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="command">Executes the command that is supplied as string on the Control PC.</param>
        [Tag("ServiceCall")]
        public void ExecuteCommandRun(string command)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ExecuteCommandRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ExecuteCommandRun;
            NativeMethods.ExecuteCommand(++this.latestRequestNumberAbortedStatusToBeSend, command);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Call the dll function to get the RC firmware version
        /// </summary>
        /// <returns>the firmware version string</returns>
        [Tag("ServiceCall")]
        public string GetFirmwareVersionRun()
        {
            return NativeMethods.GetFirmwareVersion();
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void InitializeStepperBoardsRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.InitializeStepperBoardsRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.InitializeStepperBoardsRun;
            NativeMethods.InitializeStepperBoards(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void LatchCartridgeRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.LatchCartridgeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.LatchCartridgeRun;
            NativeMethods.LatchCartridge(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="verticalYPosition">Vertical position to bring the vertical Y-axis to.</param>
        /// <param name="horizontalZUp">If this parameter is true also the horizontal Z-axis (dilution) is positioned up.
        /// The size is 12. The type is bool.</param>
        [Tag("ServiceCall")]
        public void MoveAbsoluteRun(int verticalYPosition, bool horizontalZUp)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.MoveAbsoluteRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.MoveAbsoluteRun;
            NativeMethods.MoveAbsolute(
                ++this.latestRequestNumberAbortedStatusToBeSend,
                verticalYPosition,
                horizontalZUp);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">motor to move.</param>
        /// <param name="steps">steps to move.</param>
        [Tag("ServiceCall")]
        public void MoveRelativeRun(MotorRun motor, int steps)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.MoveRelativeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.MoveRelativeRun;
            NativeMethods.MoveRelative(
                ++this.latestRequestNumberAbortedStatusToBeSend,
                (short)motor,
                steps);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Naming",
            "CA1702",
            Justification = "MoveToHomeRun is the correct casing.")]
        public void MoveToHomeRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.MoveToHomeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.MoveToHomeRun;
            NativeMethods.MoveToHome(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveToLoadBufferRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.MoveToLoadBufferRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.MoveToLoadBufferRun;
            NativeMethods.MoveToLoadBuffer(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void MoveToWaterparkRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.MoveToWaterparkRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.MoveToWaterparkRun;
            NativeMethods.MoveToWaterpark(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void OpenMainValveRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.OpenMainValveRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.OpenMainValveRun;
            NativeMethods.OpenMainValve(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="duration">Duration to hold the vent valve opened.</param>
        [Tag("ServiceCall")]
        public void OpenPurgeValveRun(int duration)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.OpenPurgeValveRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.OpenPurgeValveRun;
            NativeMethods.OpenPurgeValve(++this.latestRequestNumberAbortedStatusToBeSend, duration);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">Motor to read the position from.</param>
        [Tag("ServiceCall")]
        public void ReadCurrentAbsolutePositionRun(MotorRun motor)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ReadCurrentAbsolutePositionRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ReadCurrentAbsolutePositionRun;
            NativeMethods.ReadCurrentAbsolutePosition(
                ++this.latestRequestNumberAbortedStatusToBeSend,
                (short)motor);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void ReadInstrumentIdRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ReadInstrumentIdRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ReadInstrumentIdRun;
            NativeMethods.ReadInstrumentId(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void ReadMotorCoordinatesRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ReadMotorCoordinatesRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ReadMotorCoordinatesRun;
            NativeMethods.ReadMotorCoordinates(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">Motor to read.</param>
        /// <param name="sensorPosition">Identifies the sensor (LeftHome, RightStop, Marker, Park, Timeout).</param>
        [Tag("ServiceCall")]
        public void ReadSensorRun(MotorRun motor, SensorPositionRun sensorPosition)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ReadSensorRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ReadSensorRun;
            NativeMethods.ReadSensor(++this.latestRequestNumberAbortedStatusToBeSend, (short)motor, (short)sensorPosition);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">Motor to set the mode for.</param>
        [Tag("ServiceCall")]
        public void SetHalfStepModeRun(MotorRun motor)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.SetHalfStepModeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.SetHalfStepModeRun;
            NativeMethods.SetHalfStepMode(++this.latestRequestNumberAbortedStatusToBeSend, (short)motor);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="heightZPosition">Distance between the top of the tubes and the tip of the poison capillary.</param>
        [Tag("ServiceCall")]
        public void SetHeightRun(int heightZPosition)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.SetHeightRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.SetHeightRun;
            NativeMethods.SetHeight(++this.latestRequestNumberAbortedStatusToBeSend, heightZPosition);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">Motor to switch off the test mode for.</param>
        [Tag("ServiceCall")]
        public void SwitchOffTestModeRun(MotorRun motor)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.SwitchOffTestModeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.SwitchOffTestModeRun;
            NativeMethods.SwitchOffTestMode(++this.latestRequestNumberAbortedStatusToBeSend, (short)motor);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="motor">motor Motor to switch on the test mode for.</param>
        [Tag("ServiceCall")]
        public void SwitchOnTestModeRun(MotorRun motor)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.SwitchOnTestModeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.SwitchOnTestModeRun;
            NativeMethods.SwitchOnTestMode(++this.latestRequestNumberAbortedStatusToBeSend, (short)motor);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void UnlatchCartridgeRun()
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.UnlatchCartridgeRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.UnlatchCartridgeRun;
            NativeMethods.UnlatchCartridge(++this.latestRequestNumberAbortedStatusToBeSend);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="id">Id to write to the instrument.</param>
        [Tag("ServiceCall")]
        public void WriteInstrumentIdRun(string id)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.WriteInstrumentIdRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.WriteInstrumentIdRun;
            NativeMethods.WriteInstrumentId(++this.latestRequestNumberAbortedStatusToBeSend, id);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="coordinates">Motor coordinates information.</param>
        [Tag("ServiceCall")]
        public void WriteMotorCoordinatesRun(MotorCoordinates coordinates)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.WriteMotorCoordinatesRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.WriteMotorCoordinatesRun;

            MotorCoordinatesRun runCoordinates = new MotorCoordinatesRun();
            runCoordinates.AbsolutePositionRowH = coordinates.AbsolutePositionRowH;
            runCoordinates.AbsolutePositionRowA = coordinates.AbsolutePositionRowA;
            runCoordinates.AbsolutePositionWaterinject = coordinates.AbsolutePositionWaterinject;
            runCoordinates.AbsolutePositionWaterpark = coordinates.AbsolutePositionWaterpark;
            runCoordinates.AbsolutePositionMarker1 = coordinates.AbsolutePositionMarker1;
            runCoordinates.AbsolutePositionMarker2 = coordinates.AbsolutePositionMarker2;
            runCoordinates.AbsolutePositionBuffer = coordinates.AbsolutePositionBuffer;
            runCoordinates.AbsolutePositionHeight = coordinates.AbsolutePositionHeight;

            NativeMethods.WriteMotorCoordinates(++this.latestRequestNumberAbortedStatusToBeSend, runCoordinates);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        [Tag("ServiceCall")]
        public void ReleaseLibraryRun()
        {
            NativeMethods.ReleaseLibrary();
        }

        /// <summary>
        /// Calls a RunController library function by the same name.
        /// </summary>
        /// <param name="actions">The list of actions to be performed</param>
        /// <param name="currentAdjustSeparationTime">the separation time.</param>
        /// <param name="riseTime">rise time of the detector.</param>
        [Tag("ServiceCall")]
        public void ExecuteMethodRun(
            List<MethodAction> actions,
            int currentAdjustSeparationTime,
            double riseTime)
        {
            this.CheckMethodExecutionIsAllowed(AsynchronousMethodsVoid.ExecuteMethodRun);
            this.currentAsynchronousMethod = AsynchronousMethodsVoid.ExecuteMethodRun;
            ActionRun[] list = this.GetActionRunArrayFromList(actions);
            NativeMethods.ExecuteMethod(
                ++this.latestRequestNumberAbortedStatusToBeSend,
                list,
                (short)list.Length,
                currentAdjustSeparationTime,
                riseTime);
            this.lastRequestNumber = this.latestRequestNumberAbortedStatusToBeSend;
        }

        /// <summary>
        /// This method is used to adjust the separation time used by the RunController for executing
        /// methods. This method should be called two times:
        /// Once at the beginning of the method execution with a time of 0 to apply the calibration
        /// and once at the end of the runs execution with the time the RC returns after calling
        /// EstimateRunTime().
        /// </summary>
        /// <param name="time">time to store in the RunController library.
        /// Can be 0 to reset to no cacluation time.</param>
        [Tag("ServiceCall")]
        public void AdjustSeparationTimeRun(int time)
        {
            // As server side call of method does not allow bool changing, currently hard coded to run 0.
            NativeMethods.AdjustSeparationTime(0, time);
        }

        /// <summary>
        /// Calls the equally named function of the RunController Lib.
        /// </summary>
        /// <param name="actions">The amount of actions to be performed</param>
        /// <param name="currentAdjustSeparationTime">the current separation time.</param>
        /// <returns>The amount of estimated milliseconds the run will take.</returns>
        [Tag("ServiceCall")]
        public int EstimateTimeRun(List<MethodAction> actions, int currentAdjustSeparationTime)
        {
            ActionRun[] list = this.GetActionRunArrayFromList(actions);
            return NativeMethods.EstimateTime(0, list, (short)list.Length, currentAdjustSeparationTime); // 0 == GUI call/ no request number!
        }
        #endregion
        #endregion

        #region Callbacks from C/C++ RunController lib to C#
        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendAbortEventCallback(AbortEventRun ev)
        {
            try
            {
                if (!this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, AsynchronousMethodsVoid.AbortCurrentExecutionRun))
                {
                    if (!this.isProcesOfAbortEventRequested)
                    {
                        this.SendEvent<AbortFinishedRunEvent, EmptyEventArgument>(null);
                        this.isAbortCurrentExecutionOrdered = false; // After successful abort, go back to normal.
                        this.abortEvent.AbortedRequestId = -1;
                        this.abortEvent.RequestId = -1;
                        this.abortedMethodName = string.Empty;
                    }
                    else
                    {
                        this.isDataSendAlowed.Set();
                    }
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the RC to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendAbsolutePositionEventCallback(AbsolutePositionEventRun ev)
        {
            try
            {
                if (!this.IsAbortedRunResponse(ev.RequestId) &&
                    !this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, AsynchronousMethodsVoid.ReadCurrentAbsolutePositionRun))
                {
                    RunControllerEventData.AbsolutePositionEventArgument eventArgument =
                        new RunControllerEventData.AbsolutePositionEventArgument(ev.AbsolutePosition);
                    this.SendEvent<AbsolutePositionEvent, RunControllerEventData.AbsolutePositionEventArgument>(eventArgument);
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendActionStartedEventCallback(ActionStartedEventRun ev)
        {
            try
            {
                RunControllerEventData.ActionStartedEventArgument eventArgument =
                    new RunControllerEventData.ActionStartedEventArgument(
                    this.NumToEnum<ActionTypeRun>(ev.Action),
                    this.NumToEnum<LogicalPositionRun>(ev.LogicalPosition),
                    ev.RemainingEstimatedMethodExecutionTime);
                this.SendEvent<ActionStartedEvent, RunControllerEventData.ActionStartedEventArgument>(eventArgument);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendCartridgeEventCallback(CartridgeEventRun ev)
        {
            try
            {
                RunControllerEventData.CartridgeEventArgument eventArgument =
                    new RunControllerEventData.CartridgeEventArgument(
                    ev.PluggedIn,
                    (int)ev.RegularRuns,
                    (int)ev.CalibrationRuns,
                    ev.CartridgeId);
                this.SendEvent<CartridgeEvent, RunControllerEventData.CartridgeEventArgument>(eventArgument);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendResponseEventCallback(ResponseEventRun ev)
        {
            try
            {
                RunControllerEventData.ResponseEventArgument eventArgument =
                    new RunControllerEventData.ResponseEventArgument(ev.Response);
                this.SendEvent<ResponseEvent, RunControllerEventData.ResponseEventArgument>(eventArgument);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendEndPointEventCallback(EndPointEventRun ev)
        {
            try
            {
                RunControllerEventData.EndpointEventArgument eventArgument =
                    new RunControllerEventData.EndpointEventArgument(
                    ev.PortName,
                    this.NumToEnum<TransportTypeRun>(ev.TransportType));
                this.SendEvent<EndpointEvent, RunControllerEventData.EndpointEventArgument>(eventArgument);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendDataEventCallback(DataEventRun ev)
        {
            try
            {
                RunControllerEventData.DataEventArgument eventArgument = new RunControllerEventData.DataEventArgument(
                    ev.ElectricCurrent, ev.DetectorCount, ev.RawData);
                if (this.currentAsynchronousMethod == AsynchronousMethodsVoid.ExecuteMethodRun)
                {
                    this.SendEvent<DataEvent, RunControllerEventData.DataEventArgument>(eventArgument);
                }
                else
                {
                    this.SendEvent<DetectorEvent, RunControllerEventData.DataEventArgument>(eventArgument);
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendErrorEventCallback(ErrorEventRun ev)
        {
            try
            {
                if (!this.isProcesOfAbortEventRequested)
                {
                    this.lastRequestNumber = 0;
                    this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;

                    string[] engParam = this.IntPtrToStringArray<char>((int)ev.ParameterCount, ev.Parameter);

                    // Message of the Exception.
                    // This message will be never seen by users, because we use the
                    // converted message.
                    // But it is still usefull for debuging and will be sent to log.
                    string msgException = string.Empty;

                    // Extract the Resources associated with the error Id, format
                    // it using the parameter (if any) and put it
                    // as the message
                    if (engParam.Length == 0)
                    {
                        msgException = StringFormatter.Format(
                            Instrument.Resources.Messages.ResourceManager.GetString(ev.ErrorId));
                    }
                    else
                    {
                        msgException = StringFormatter.Format(
                            Instrument.Resources.Messages.ResourceManager.GetString(ev.ErrorId), engParam);
                    }

                    RunControllerEventData.ErrorRunEventArgument eventArgument =
                        new RunControllerEventData.ErrorRunEventArgument(msgException);
                    this.SendEvent<ErrorRunEvent, RunControllerEventData.ErrorRunEventArgument>(
                        eventArgument);
                }
                else
                {
                    this.isDataSendAlowed.Set();
                }
            }
            catch (Exception exception)
            {
                this.lastRequestNumber = 0;
                this.currentAsynchronousMethod = AsynchronousMethodsVoid.NoMethod;
                RunControllerEventData.ErrorRunEventArgument eventArgument =
                        new RunControllerEventData.ErrorRunEventArgument(exception.Message);
                this.SendEvent<ErrorRunEvent, RunControllerEventData.ErrorRunEventArgument>(eventArgument);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendInstrumentIdEventCallback(InstrumentIdEventRun ev)
        {
            try
            {
                if (!this.IsAbortedRunResponse(ev.RequestId) &&
                    !this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, AsynchronousMethodsVoid.ReadInstrumentIdRun))
                {
                    RunControllerEventData.InstrumentIdEventArgument eventArgument =
                        new RunControllerEventData.InstrumentIdEventArgument(ev.InstrumentId);
                    this.SendEvent<InstrumentIdEvent, RunControllerEventData.InstrumentIdEventArgument>(eventArgument);
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendMotorCoordinatesEventCallback(MotorCoordinatesEventRun ev)
        {
            try
            {
                if (!this.IsAbortedRunResponse(ev.RequestId) &&
                    !this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, AsynchronousMethodsVoid.ReadMotorCoordinatesRun))
                {
                    RunControllerEventData.MotorCoordinatesEventArgument eventArgument =
                        new RunControllerEventData.MotorCoordinatesEventArgument(
                        ev.Coordinates.AbsolutePositionWaterpark,
                        ev.Coordinates.AbsolutePositionWaterinject,
                        ev.Coordinates.AbsolutePositionBuffer,
                        ev.Coordinates.AbsolutePositionHeight,
                        ev.Coordinates.AbsolutePositionMarker1,
                        ev.Coordinates.AbsolutePositionMarker2,
                        ev.Coordinates.AbsolutePositionRowA,
                        ev.Coordinates.AbsolutePositionRowH);
                    this.SendEvent<MotorCoordinatesEvent, RunControllerEventData.MotorCoordinatesEventArgument>(eventArgument);
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendSensorEventCallback(SensorEventRun ev)
        {
            try
            {
                if (!this.IsAbortedRunResponse(ev.RequestId) &&
                    !this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, AsynchronousMethodsVoid.ReadSensorRun))
                {
                    RunControllerEventData.SensorEventArgument eventArgument =
                        new RunControllerEventData.SensorEventArgument(ev.HitSensor);
                    this.SendEvent<SensorEvent, RunControllerEventData.SensorEventArgument>(eventArgument);
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendStatusEventCallback(StatusEventRun ev)
        {
            try
            {
                RunControllerEventData.StatusEventArgument eventArgument =
                    new RunControllerEventData.StatusEventArgument((int)ev.InstrumentStatus, ev.Connected);
                this.SendEvent<StatusEvent, RunControllerEventData.StatusEventArgument>(eventArgument);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SendTraceEventCallback(TraceEventRun ev)
        {
            try
            {
                LogLevelRun logLevelRun = this.NumToEnum<LogLevelRun>(ev.LogLevel);
                LogLevel logLevel = LogLevel.Verbose;

                switch (logLevelRun)
                {
                    case LogLevelRun.Error:
                        logLevel = LogLevel.Error;
                        break;
                    case LogLevelRun.Info:
                        logLevel = LogLevel.Information;
                        break;
                    case LogLevelRun.Trace:
                        logLevel = LogLevel.Verbose;
                        break;
                    case LogLevelRun.Warning:
                        logLevel = LogLevel.Warning;
                        break;
                    case LogLevelRun.Fatal:
                        logLevel = LogLevel.Critical;
                        break;

                    default:
                        break;
                }

                LogTraceEvent syncDelegate = new LogTraceEvent(this.LogTraceEventRel);
                this.dispatcher.BeginInvoke(syncDelegate, logLevel, ev.Message);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Logs a trace event within the base class context.
        /// </summary>
        /// <param name="level">the log level of the current trace event</param>
        /// <param name="message">the message of the current trace event</param>
        private void LogTraceEventRel(LogLevel level, string message)
        {
            this.GetLogger().Log(level, LogCategory.Instrument, message, null);
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="ev">struct containing event data</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506",
            Justification = "not complex")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502",
            Justification = "not complex")]
        public void SendVoidEndEventCallback(VoidEndEventRun ev)
        {
            try
            {
                AsynchronousMethodsVoid order = this.currentAsynchronousMethod;

                if (!this.IsAbortedRunResponse(ev.RequestId) &&
                    !this.CheckRequestNumberAndAsyncMethodReturn(ev.RequestId, this.currentAsynchronousMethod))
                {
                    switch (order)
                    {
                        case AsynchronousMethodsVoid.ActivateDeviceRun:
                            this.SendEvent<ActivateDeviceRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.CloseMainValveRun:
                            this.SendEvent<CloseMainValveRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.DeactivateDeviceRun:
                            this.SendEvent<DeactivateDeviceRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.DecrementCalibrationRunsRun:
                            this.SendEvent<DecrementCalibrationRunsRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.DecrementRegularRunsRun:
                            this.SendEvent<DecrementRegularRunsRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.DetectorTestRun:
                            this.SendEvent<DetectorTestRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.ExecuteActionRun:
                            this.SendEvent<ExecuteActionRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.ExecuteCommandRun:
                            this.SendEvent<ExecuteCommandRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.ExecuteMethodRun:
                            this.SendEvent<ExecuteMethodRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.InitializeStepperBoardsRun:
                            this.SendEvent<InitializeStepperBoardsRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.LatchCartridgeRun:
                            this.SendEvent<LatchCartridgeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.MoveAbsoluteRun:
                            this.SendEvent<MoveAbsoluteRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.MoveRelativeRun:
                            this.SendEvent<MoveRelativeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.MoveToHomeRun:
                            this.SendEvent<MoveToHomeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.MoveToLoadBufferRun:
                            this.SendEvent<MoveToLoadBufferRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.MoveToWaterparkRun:
                            this.SendEvent<MoveToWaterparkRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.OpenMainValveRun:
                            this.SendEvent<OpenMainValveRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.OpenPurgeValveRun:
                            this.SendEvent<OpenPurgeValveRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.SetHalfStepModeRun:
                            this.SendEvent<SetHalfStepModeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.SetHeightRun:
                            this.SendEvent<SetHeightRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.SwitchOffTestModeRun:
                            this.SendEvent<SwitchOffTestModeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.SwitchOnTestModeRun:
                            this.SendEvent<SwitchOnTestModeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.UnlatchCartridgeRun:
                            this.SendEvent<UnlatchCartridgeRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.WriteInstrumentIdRun:
                            this.SendEvent<WriteInstrumentIdRunEndEvent, EmptyEventArgument>(null);
                            break;
                        case AsynchronousMethodsVoid.WriteMotorCoordinatesRun:
                            this.SendEvent<WriteMotorCoordinatesRunEndEvent, EmptyEventArgument>(null);
                            break;
                        default:
                            this.HandleError(
                                Instrument.Resources.Messages.RunControllerAdapter_UnknownMethod,
                                order,
                                ev.RequestId);
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="key">Key of the setting to set.</param>
        /// <param name="value">Value to set for the setting.</param>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public void SetSettingValueCallback(string key, string value)
        {
            try
            {
                SettingsDeviceController settings = this.systemSettings.GetDeviceControllerSettings();
                settings.SetDeviceControllerValue(key, value);
                this.systemSettings.SetDeviceControllerSettings(settings);
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }
        }

        /// <summary>
        /// Handles the event send by the run controller to handle an event by the HandleEvent interface
        /// </summary>
        /// <param name="key">Key of the setting to get.</param>
        /// <param name="defaultValue">Value to use as default when
        /// the key was not found in the settings service.</param>
        /// <returns>The value of the setting.</returns>
        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch any possible exception here and send it as an event")]
        public string GetSettingValueCallback(string key, string defaultValue)
        {
            string val = defaultValue;

            try
            {
                val = this.systemSettings.GetDeviceControllerSettings().GetDeviceControllerValue(key);

                if (val == null || val.Trim().Length == 0)
                {
                    val = defaultValue;
                }
            }
            catch (Exception exception)
            {
                this.GetEventAggregator().GetEvent<ThreadExceptionEvent>().Publish(exception);
            }

            return val;
        }
        #endregion

        #region Internal definition of the RC events
        /// <summary>
        /// Wrapper class for unmanaged functions.
        /// </summary>
        private class NativeMethods
        {
            /// <summary>
            /// Prevents instantiation of this class.
            /// </summary>
            private NativeMethods()
            {
            }

            #region Unmanaged functions prototypes

            /// <summary>
            /// The RC will abort the current execution.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void AbortCurrentExecution(uint requestNr);

            /// <summary>
            /// Handles the establishment of the communication with the instrument.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="portName">Opens the instrument device connection specified by the devicePath parameter.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ActivateDevice(uint requestNr, string portName);

            /// <summary>
            /// The main valve is closed.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void CloseMainValve(uint requestNr);

            /// <summary>
            /// Handles the release of the communication with the instrument.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void DeactivateDevice(uint requestNr);

            /// <summary>
            /// Decreases the number of calibration runs left on the EEPROM.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void DecrementCalibrationRuns(uint requestNr);

            /// <summary>
            /// Decreases the number of regular runs left on the EEPROM.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void DecrementRegularRuns(uint requestNr);

            /// <summary>
            /// Tests the detector by reading data for a certain time.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="duration">Number of data points the instrument collects.</param>
            /// <param name="riseTime">The time constant of the detector.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void DetectorTest(uint requestNr, int duration, double riseTime);

            /// <summary>
            /// Executes a single action on the instrument
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="action">The method action to be executed as per the DeviceCommunicationProtocol</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ExecuteAction(uint requestNr, ActionRun action);

            /// <summary>
            /// The RC will send a command to be executed by the Control PC
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="command">Executes the command (Windows XP command) that is supplied as string on the Control PC.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ExecuteCommand(uint requestNr, [MarshalAs(UnmanagedType.LPStr)] string command);

            /// <summary>
            /// Gets the firmware version of the device controller.
            /// </summary>
            /// <returns>Version string 'Welrevia.Instrument.RunController'.</returns>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern string GetFirmwareVersion();

            /// <summary>
            /// Initializes the stepper boards of the instrument.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void InitializeStepperBoards(uint requestNr);

            /// <summary>
            /// Activates electromagnet to hold the cartridge in place.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void LatchCartridge(uint requestNr);

            /// <summary>
            /// moves the instrument in Y direction to an absolute position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="verticalYPosition">The requested position.</param>
            /// <param name="horizontalZUp">Z axis will be moved up.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void MoveAbsolute(
                uint requestNr,
                int verticalYPosition,
                [MarshalAs(UnmanagedType.Bool)] bool horizontalZUp);

            /// <summary>
            /// Moves the instrument a relative distance.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">The motor to move.</param>
            /// <param name="steps">The amount of steps to move.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void MoveRelative(uint requestNr, short motor, int steps);

            /// <summary>
            /// moves the instrument to the home position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void MoveToHome(uint requestNr);

            /// <summary>
            /// The instrument is moved to the load buffer position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void MoveToLoadBuffer(uint requestNr);

            /// <summary>
            /// moves the instrument to the WaterPark position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void MoveToWaterpark(uint requestNr);

            /// <summary>
            /// The main valve is opened.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void OpenMainValve(uint requestNr);

            /// <summary>
            /// The purge valve is opened.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="duration">ms to keep the purge valve open after turning off the pump.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void OpenPurgeValve(uint requestNr, int duration);

            /// <summary>
            /// Reads the current absolute position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">Motor to read.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ReadCurrentAbsolutePosition(uint requestNr, short motor);

            /// <summary>
            /// Reads the instrument ID.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ReadInstrumentId(uint requestNr);

            /// <summary>
            /// Reads the motor coordinates from the instrument.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ReadMotorCoordinates(uint requestNr);

            /// <summary>
            /// Puts the motor in test mode and executes the move.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">Motor to read.</param>
            /// <param name="sensorPosition">Identifies the sensor (LeftHome, RightStop, Marker, Park, Timeout).</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ReadSensor(uint requestNr, short motor, short sensorPosition);

            /// <summary>
            /// Sets the instrument in half step mode.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">motor Motor to set the mode for.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void SetHalfStepMode(uint requestNr, short motor);

            /// <summary>
            /// Moves the Z-axis to the specified position.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="heightZPosition">Height position of the poisonous capillary.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void SetHeight(uint requestNr, int heightZPosition);

            /// <summary>
            /// Switches off test mode for steppermotor accuracy testing.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">Motor to switch off the test mode for.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void SwitchOffTestMode(uint requestNr, short motor);

            /// <summary>
            /// Switches on test mode for steppermotor accuracy testing.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="motor">Motor to switch on the test mode for.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void SwitchOnTestMode(uint requestNr, short motor);

            /// <summary>
            /// Deactivates electromagnet which holds the cartridge in place.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void UnlatchCartridge(uint requestNr);

            /// <summary>
            /// Writes the instrument id.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="id">Id to write to the instrument.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void WriteInstrumentId(uint requestNr, [MarshalAs(UnmanagedType.LPStr)] string id);

            /// <summary>
            /// Writes motor coordinates.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="coordinates">Motor coordinates information.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void WriteMotorCoordinates(
                uint requestNr,
                MotorCoordinatesRun coordinates);

            /// <summary>
            /// Initializes the RunController library.
            /// </summary>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void InitializeLibrary();

            /// <summary>
            /// Releases the RunController library.
            /// </summary>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ReleaseLibrary();

            /// <summary>
            /// Initializes the required storage needed to execute the specified method instructions. This also includes the method execution,
            /// replacing the AdaptSeparationTime (RC 1.4.0) function in the RC dll.
            /// </summary>
            /// <param name="requestNr">The requestnumber to use for the next communication order</param>
            /// <param name="actions">Numeric pointer that defines the various actions contained in a fixed sized set (static array) that defines a method.</param>
            /// <param name="numberOfActions">The bumber of actions that are to be executed...Only this many actions contained will be executed.</param>
            /// <param name="currentAdjustSeparationTime">the separation time.</param>
            /// <param name="riseTime">on detection signal (system dependant).</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void ExecuteMethod(
                uint requestNr,
                ActionRun[] actions,
                short numberOfActions,
                int currentAdjustSeparationTime,
                double riseTime);

            /// <summary>
            /// This method is used to adjust the separation time used by the RunController for
            /// executing methods. This method should be called two times: Once at the beginning
            /// of the method execution with a time of 0 to apply the calibration
            /// and once at the end of the runs execution with the time the RC returns after
            /// calling EstimateRunTime().
            /// This function replaces the AdaptSeparationTime (RC 1.4.0) function in the RC dll.
            /// </summary>
            /// <param name="requestNr">0 for a UI function, otherwise a received request</param>
            /// <param name="time">time to store in the RunController library.
            /// Can be 0 to reset to no cacluation time.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void AdjustSeparationTime(uint requestNr, int time);

            /// <summary>
            /// Estimation of the time a run will take with the created number of Actions.
            /// </summary>
            /// <param name="requestNr">0 for a UI function, otherwise a received request</param>
            /// <param name="actions">Numeric pointer that defines the
            /// various actions contained in a fixed sized set (static array) that defines a method.</param>
            /// <param name="numberOfActions">The bumber of actions that are to be executed
            /// ...Only this many actions contained will be executed.</param>
            /// <param name="currentAdjustSeparationTime">the current separation time.</param>
            /// <returns>The  amount of time in milliseconds that this method will take</returns>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern int EstimateTime(uint requestNr, ActionRun[] actions, short numberOfActions, int currentAdjustSeparationTime);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendAbortEvent(SendAbortEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendAbsolutePositionEvent(SendAbsolutePositionEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendActionStartedEvent(SendActionStartedEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendCartridgeEvent(SendCartridgeEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendResponseEvent(SendResponseEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendEndPointEvent(SendEndPointEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendDataEvent(SendDataEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendErrorEvent(SendErrorEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendInstrumentIdEvent(SendInstrumentIdEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendMotorCoordinatesEvent(SendMotorCoordinatesEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendSensorEvent(SendSensorEvent pFunc);

            /// <summary>
            /// Registers a function to be called when a status event occurs.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendStatusEvent(SendStatusEvent pFunc);

            /// <summary>
            /// Registers a function to be called when a trace event occurs.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendTraceEvent(SendTraceEvent pFunc);

            /// <summary>
            /// Register function pointer to instrument event.
            /// </summary>
            /// <param name="pFunc">QCX event handler.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSendVoidEndEvent(SendVoidEndEvent pFunc);

            /// <summary>
            /// Register function pointer to set settings in device controller.
            /// </summary>
            /// <param name="pFunc">Callback to set a value in settings.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterSetSettingValueCallback(SetSettingValue pFunc);

            /// <summary>
            /// Registers callbackfunction to get the values in the settings.
            /// </summary>
            /// <param name="pFunc">Callback to get a value from settings.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void RegisterGetSettingValueCallback(GetSettingValue pFunc);

            /// <summary>
            /// DLL Export for the LivingSystem mock test libraries to get device properties.
            /// These DLLs are of no value for the productively GUI and are only used for
            /// integration tests.
            /// </summary>
            /// <param name="property">The property to get the value for.</param>
            /// <returns>The value of the property.</returns>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern string GetMockDeviceProperty(short property);

            /// <summary>
            /// DLL Export for the LivingSystem mock test libraries to get device properties.
            /// These DLLs are of no value for the productively GUI and are only used for
            /// integration tests.
            /// </summary>
            /// <param name="property">The ID of the property to set the value for.</param>
            /// <param name="value">The new value for the property.</param>
            [DllImport("Instrument", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern void SetMockDeviceProperty(short property, string value);
            #endregion
        }

        /// <summary>
        /// Used in conjunction with the LogTraceEvent to delegate logging to the
        /// thread where it is being referenced.
        /// </summary>
        /// <param name="level">The trace event's log level</param>
        /// <param name="message">The trace event's log message</param>
        private delegate void LogTraceEvent(LogLevel level, string message);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> AbortEvent to store the abort as asynchronous</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendAbortEvent(AbortEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> AbsolutePositionEvent to store the return value of a read out of the current position</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendAbsolutePositionEvent(AbsolutePositionEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev">an event of the type action started</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendActionStartedEvent(ActionStartedEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> CartridgeEvent to store the change of the cartridge in the instrument and
        /// check the amount of regular and calibration runs left before placing a new cartridge.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendCartridgeEvent(CartridgeEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> DataEvent to store the reading of the detector data during execution of a method</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendDataEvent(DataEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> EndPointEvent to store the error</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendEndPointEvent(EndPointEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> ErrorEvent to store the error</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendErrorEvent(ErrorEventRun ev);

        /// <summary>
        /// delegate to send an event to the main UI thread for processing
        /// </summary>
        /// <typeparam name="A">EventArgument class to use in the event.</typeparam>
        /// <param name="runEventArgument">EventArgument of a RunController event.</param>
        private delegate void SendEventDelegate<A>(A runEventArgument);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> InstrumentIdEvent to store the instrument id</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendInstrumentIdEvent(InstrumentIdEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev">MotorCoordinatesEvent to store the motor coordinates</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendMotorCoordinatesEvent(MotorCoordinatesEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> ResponseEvent</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendResponseEvent(ResponseEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> SensorEvent to store the reading of the sensors (HALL and EOS) during
        /// move commands on the instrument's motors.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendSensorEvent(SensorEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> StatusEvent to store the actual status of the instrument.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendStatusEvent(StatusEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev"> TraceEvent to store a message for debug traces on low level
        /// to be used for diagnostics and to log low level instrumentation control operations.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendTraceEvent(TraceEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="ev">VoidEndEvent to store the request ID which has ended for
        /// further processing.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendVoidEndEvent(VoidEndEventRun ev);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="key">Setting in the settings service.</param>
        /// <param name="value">Value to set for the setting.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SetSettingValue(string key, string value);

        /// <summary>
        /// Define the delegate as per the RunController library lib call or
        /// as per the external variable for interface definition.
        /// </summary>
        /// <param name="key">Setting in the settings service.</param>
        /// <param name="defaultValue">Value to use as default when
        /// the key was not found in the settings service.</param>
        /// <returns>The value of the setting.</returns>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate string GetSettingValue(string key, string defaultValue);
        #endregion
    }
}
#pragma warning restore 1591
