namespace Welrevia.Instrument.HardwareStatus
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Events.HardwareStatusController;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.Instrument.Resources;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// Connects to the instrument through the <see cref="IRunControllerAdapter"/> on the COM channel of the
    /// settings, follows its status and its cartridge from the run controller's events and publishes their
    /// changes; reads and writes the instrument id.
    /// </summary>
    public class HardwareStatusController : ServiceBase, IHardwareStatusController
    {
        /// <summary>The longest instrument id the instrument stores.</summary>
        private const int MaxInstrumentIdLength = 16;

        #region Fields
        private readonly IRunControllerAdapter runController;
        private InstrumentStatus instrumentStatus = new InstrumentStatus();
        private OperationStatus operationStatus = OperationStatus.Idle;
        private Cartridge cartridge;
        private CartridgeCalibrationData calibrationData;
        private string instrumentId = string.Empty;
        private string newInstrumentId;
        private bool deviceAvailable;
        private bool isConnecting;
        private bool isDisconnecting;
        private bool reconnect;
        #endregion

        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareStatusController"/> class and subscribes to the
        /// events of the run controller.
        /// </summary>
        /// <param name="container">The container.</param>
        public HardwareStatusController(IUnityContainer container)
            : base(container)
        {
            this.container = container;
            this.runController = this.ResolveService<IRunControllerAdapter>();
            IEventAggregator events = this.GetEventAggregator();
            events.GetEvent<ActivateDeviceRunEndEvent>().Subscribe(this.OnActivateDeviceRunEnd);
            events.GetEvent<DeactivateDeviceRunEndEvent>().Subscribe(this.OnDeactivateDeviceRunEnd);
            events.GetEvent<InstrumentIdEvent>().Subscribe(this.OnInstrumentId);
            events.GetEvent<WriteInstrumentIdRunEndEvent>().Subscribe(this.OnWriteInstrumentIdRunEnd);
            events.GetEvent<StatusEvent>().Subscribe(this.OnStatus);
            events.GetEvent<CartridgeEvent>().Subscribe(this.OnCartridge);
            events.GetEvent<ErrorRunEvent>().Subscribe(this.OnError);
            events.GetEvent<ComChannelSettingChangedEvent>().Subscribe(this.OnComChannelSettingChanged);
        }

        #region IHardwareStatusController
        [Tag("ServiceCall")]
        public InstrumentStatus GetInstrumentStatus()
        {
            return this.instrumentStatus;
        }

        [Tag("ServiceCall")]
        public OperationStatus GetOperationStatus()
        {
            return this.operationStatus;
        }

        /// <summary>
        /// The device is operational when it is available and idle.
        /// </summary>
        [Tag("ServiceCall")]
        public bool IsDeviceOperational()
        {
            return this.deviceAvailable && this.operationStatus == OperationStatus.Idle;
        }

        /// <summary>
        /// The device is available when it is connected (the instrument or the mock device).
        /// </summary>
        [Tag("ServiceCall")]
        public bool IsDeviceAvailable()
        {
            return this.deviceAvailable;
        }

        [Tag("ServiceCall")]
        public void SetOperationStatus(OperationStatus status)
        {
            this.operationStatus = status;
            this.GetEventAggregator().GetEvent<DeviceStatusChangedEvent>().Publish(EmptyEventArgument.Empty);
        }

        [Tag("ServiceCall")]
        public void SetCartridgeCalibrationData(CartridgeCalibrationData calData)
        {
            this.calibrationData = calData;
            if (this.cartridge != null)
            {
                this.cartridge.CartridgeCalibrationData = calData;
            }
        }

        [Tag("ServiceCall")]
        public CartridgeCalibrationData GetCartridgeCalibrationData()
        {
            return this.calibrationData;
        }

        /// <summary>
        /// Gets the cartridge that is plugged in, null if there is none.
        /// </summary>
        [Tag("ServiceCall")]
        public Cartridge GetCartridgeInformation()
        {
            return this.cartridge;
        }

        [Tag("ServiceCall")]
        public bool IsCartridgeInserted()
        {
            return this.instrumentStatus.CartridgeInserted;
        }

        /// <summary>
        /// The run controller exposes no hardware revision: the instrument id stands for the hardware.
        /// </summary>
        [Tag("ServiceCall")]
        public string GetHardwareRevision()
        {
            return this.instrumentId;
        }

        /// <summary>
        /// Gets the firmware version of the device controller.
        /// </summary>
        [Tag("ServiceCall")]
        public string GetSoftwareRevision()
        {
            string revision = this.runController.GetFirmwareVersionRun();
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_LogRevision, this.instrumentId, revision);
            return revision;
        }

        /// <summary>
        /// Writes the instrument id; it is taken when the instrument has stored it.
        /// </summary>
        [Tag("ServiceCall")]
        public void SetInstrumentId(string instrId)
        {
            if (instrId == null || instrId.Length > MaxInstrumentIdLength)
            {
                throw new WelreviaHardwareStatusControllerException(Messages.HardwareStatusController_InstrumentIdTooLong);
            }

            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_SetInstrumentId, instrId);
            this.newInstrumentId = instrId;
            this.runController.WriteInstrumentIdRun(instrId);
        }

        [Tag("ServiceCall")]
        public string GetInstrumentId()
        {
            return this.instrumentId;
        }

        /// <summary>
        /// Activates the device on the COM channel of the settings; the end comes as the
        /// ConnectToDeviceFinishedEvent (with the instrument id read) or the HardwareStatusErrorEvent.
        /// </summary>
        /// <returns>False if it is already connected or connecting, otherwise true</returns>
        [Tag("ServiceCall")]
        public bool ConnectToDevice()
        {
            if (this.deviceAvailable || this.isConnecting || this.isDisconnecting)
            {
                return false;
            }

            string comChannel = this.GetLastUsedComChannel();
            if (string.IsNullOrEmpty(comChannel))
            {
                this.GetLogger().Log(LogLevel.Error, LogCategory.Instrument, LogMessages.HardwareStatusController_InvalidComPortSetting, comChannel);
                throw new WelreviaHardwareStatusControllerException(LogMessages.HardwareStatusController_ErrorMessage_Connecting);
            }

            this.isConnecting = true;
            this.GetEventAggregator().GetEvent<ConnectToDeviceStartedEvent>().Publish(EmptyEventArgument.Empty);
            try
            {
                this.runController.ActivateDeviceRun(comChannel);
            }
            catch
            {
                this.isConnecting = false;
                throw;
            }

            return true;
        }

        [Tag("ServiceCall")]
        public bool IsTryingConnectToDevice()
        {
            return this.isConnecting;
        }

        /// <summary>
        /// Deactivates the device; the end comes as the DisconnectFromDeviceFinishedEvent.
        /// </summary>
        /// <returns>False if it is already disconnected or disconnecting, otherwise true</returns>
        [Tag("ServiceCall")]
        public bool DisconnectFromDevice()
        {
            if (!this.deviceAvailable || this.isDisconnecting)
            {
                return false;
            }

            this.isDisconnecting = true;
            this.GetEventAggregator().GetEvent<DisconnectFromDeviceStartedEvent>().Publish(EmptyEventArgument.Empty);
            try
            {
                this.runController.DeactivateDeviceRun();
            }
            catch
            {
                this.isDisconnecting = false;
                throw;
            }

            return true;
        }

        [Tag("ServiceCall")]
        public bool IsTryingToDisconnectFromDevice()
        {
            return this.isDisconnecting;
        }

        /// <summary>
        /// Gets the COM channel of the instrument settings.
        /// </summary>
        [Tag("ServiceCall")]
        public string GetLastUsedComChannel()
        {
            return this.ResolveService<ISystemSettingsService>().GetSettings().SettingsInstrument.ComChannel;
        }
        #endregion

        #region Run controller events
        /// <summary>
        /// The COM channel of the settings has changed: connect through it, disconnecting first when connected.
        /// </summary>
        private void OnComChannelSettingChanged(EmptyEventArgument arg)
        {
            this.reconnect = this.DisconnectFromDevice();
            if (!this.reconnect)
            {
                this.ConnectToDevice();
            }
        }

        private void OnActivateDeviceRunEnd(EmptyEventArgument arg)
        {
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_InstrumentConnected, this.GetLastUsedComChannel());
            this.runController.ReadInstrumentIdRun();
        }

        private void OnInstrumentId(InstrumentIdEventArgument arg)
        {
            this.instrumentId = arg.InstrumentId;
            if (this.isConnecting)
            {
                this.isConnecting = false;
                this.SetDeviceAvailable(true);
                this.GetEventAggregator().GetEvent<ConnectToDeviceFinishedEvent>().Publish(EmptyEventArgument.Empty);
            }
        }

        private void OnWriteInstrumentIdRunEnd(EmptyEventArgument arg)
        {
            if (this.newInstrumentId != null)
            {
                this.instrumentId = this.newInstrumentId;
                this.newInstrumentId = null;
            }
        }

        private void OnDeactivateDeviceRunEnd(EmptyEventArgument arg)
        {
            this.isDisconnecting = false;
            this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_InstrumentDisconnected);
            this.SetDeviceAvailable(false);
            this.GetEventAggregator().GetEvent<DisconnectFromDeviceFinishedEvent>().Publish(EmptyEventArgument.Empty);
            if (this.reconnect)
            {
                this.reconnect = false;
                this.ConnectToDevice();
            }
        }

        /// <summary>
        /// The instrument's status; a connection lost makes the device unavailable.
        /// </summary>
        private void OnStatus(StatusEventArgument arg)
        {
            InstrumentStatus status = arg.Status;
            status.CartridgeInserted = this.instrumentStatus.CartridgeInserted;
            this.instrumentStatus = status;
            this.GetLogger().Log(LogLevel.Verbose, LogCategory.Instrument, LogMessages.HardwareStatusController_InstrumentStatusChanged, status);
            this.GetEventAggregator().GetEvent<InstrumentStatusChangedEvent>().Publish(new InstrumentStatusChangedEventArgument { Status = status });
            if (!status.Connected && this.deviceAvailable && !this.isDisconnecting)
            {
                this.SetDeviceAvailable(false);
            }
        }

        /// <summary>
        /// The cartridge plugged in or removed, with its id and the runs left on its data key.
        /// </summary>
        private void OnCartridge(CartridgeEventArgument arg)
        {
            bool wasInserted = this.instrumentStatus.CartridgeInserted;
            this.instrumentStatus.CartridgeInserted = arg.PluggedIn;
            if (arg.PluggedIn)
            {
                if (!wasInserted || this.cartridge == null || this.cartridge.CartridgeId != arg.CartridgeId)
                {
                    this.cartridge = new Cartridge { CartridgeId = arg.CartridgeId, CartridgeType = this.FindCartridgeType(arg.CartridgeId) };
                    this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_CartridgeInserted, arg.CartridgeId);
                    // The instrument reports no expiration date: the cartridge's stays missing (DateTime.MinValue).
                    this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, LogMessages.HardwareStatusController_ExpirationDateMissing);
                }

                this.cartridge.RemainingNumberRuns = arg.RegularRuns;
                this.cartridge.RemainingNumberCalibration = arg.CalibrationRuns;
                this.GetLogger().Log(LogLevel.Verbose, LogCategory.Instrument, LogMessages.HardwareStatusController_LogCartridge, this.cartridge);
            }
            else
            {
                if (wasInserted)
                {
                    this.GetLogger().Log(LogLevel.Information, LogCategory.Instrument, LogMessages.HardwareStatusController_CartridgeRemoved);
                }

                this.cartridge = null;
            }

            this.GetEventAggregator().GetEvent<CartridgeStateChangedEvent>().Publish(new CartridgeStateChangedEventArgument(
                arg.PluggedIn,
                arg.CartridgeId,
                this.cartridge != null && this.cartridge.CartridgeType != null ? this.cartridge.CartridgeType.Name : string.Empty,
                this.cartridge != null ? this.cartridge.ExpirationDate : DateTime.MinValue,
                arg.RegularRuns,
                arg.CalibrationRuns));
        }

        /// <summary>
        /// Finds the cartridge type whose shortcut is the third last character of the cartridge id.
        /// </summary>
        /// <param name="cartridgeId">The cartridge id.</param>
        /// <returns>The cartridge type, or null when no cartridge type has that shortcut.</returns>
        private CartridgeType FindCartridgeType(string cartridgeId)
        {
            if (string.IsNullOrEmpty(cartridgeId) || cartridgeId.Length < 3 || !this.container.IsRegistered<ICartridgeTypeService>())
            {
                return null;
            }

            string shortcut = cartridgeId.Substring(cartridgeId.Length - 3, 1);
            ICartridgeTypeService cartridgeTypes = this.ResolveService<ICartridgeTypeService>();
            foreach (ProfileLoadInformation information in cartridgeTypes.GetAllNamesNotFiltered())
            {
                CartridgeType cartridgeType = cartridgeTypes.GetByName(information.Name, true);
                if (cartridgeType != null && cartridgeType.Shortcut == shortcut)
                {
                    return cartridgeType;
                }
            }

            this.GetLogger().Log(LogLevel.Warning, LogCategory.Instrument, LogMessages.HardwareStatusController_UnknownCartridgeShortcut, shortcut);
            return null;
        }

        /// <summary>
        /// An error while connecting, disconnecting or writing the id ends that operation.
        /// </summary>
        private void OnError(ErrorRunEventArgument arg)
        {
            string operation = this.isConnecting ? LogMessages.HardwareStatusController_ErrorMessage_Connecting
                : this.isDisconnecting ? LogMessages.HardwareStatusController_ErrorMessage_Disconnecting
                : this.newInstrumentId != null ? LogMessages.HardwareStatusController_ErrorMessage_WriteId
                : null;
            if (operation == null)
            {
                return;
            }

            this.GetLogger().Log(LogLevel.Error, LogCategory.Instrument, LogMessages.HardwareStatusController_ErrorMessage, operation, arg.ErrorText);
            this.isConnecting = this.isDisconnecting = false;
            this.newInstrumentId = null;
            this.GetEventAggregator().GetEvent<HardwareStatusErrorEvent>().Publish(new HardwareStatusErrorEventArgument { ErrorText = arg.ErrorText });
        }

        private void SetDeviceAvailable(bool available)
        {
            if (this.deviceAvailable != available)
            {
                this.deviceAvailable = available;
                this.GetEventAggregator().GetEvent<DeviceAvailableEvent>().Publish(new DeviceAvailableEventArgument { Available = available });
            }
        }
        #endregion
    }
}
