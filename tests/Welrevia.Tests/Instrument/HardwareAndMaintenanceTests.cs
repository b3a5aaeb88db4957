namespace Welrevia.Tests.Instrument
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.Events.HardwareStatusController;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Unity;
    using Xunit;

    public class HardwareAndMaintenanceTests
    {
        [Fact]
        public void Connect_FollowsStatusBitsAndCartridge_ThenDisconnects()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                List<DeviceAvailableEventArgument> available = rig.Record<DeviceAvailableEvent, DeviceAvailableEventArgument>();
                List<CartridgeStateChangedEventArgument> cartridges = rig.Record<CartridgeStateChangedEvent, CartridgeStateChangedEventArgument>();
                rig.Connect();

                Assert.True(available.Single().Available);
                Assert.Equal("MOCK-0001", rig.Hardware.GetInstrumentId());
                Assert.True(rig.Hardware.GetInstrumentStatus().Connected);
                Assert.True(rig.Hardware.GetInstrumentStatus().CartridgeDoorClosed);
                Assert.False(rig.Hardware.GetInstrumentStatus().CartridgeLatched);
                Assert.True(rig.Hardware.IsCartridgeInserted());
                Assert.Equal(100, rig.Hardware.GetCartridgeInformation().RemainingNumberRuns);
                Assert.Equal("5024010A01", cartridges.Last().CartridgeId);

                rig.Set(MockProperty.Interlock1, "0");
                rig.Set(MockProperty.Pressure2, "0");
                rig.WaitUntil(() => !rig.Hardware.GetInstrumentStatus().CartridgeDoorClosed);
                Assert.False(rig.Hardware.GetInstrumentStatus().Pressure2);
                Assert.True(rig.Hardware.GetInstrumentStatus().Pressure1);

                rig.Set(MockProperty.CartridgeRemainingRuns, "7");
                rig.WaitUntil(() => rig.Hardware.GetCartridgeInformation().RemainingNumberRuns == 7);
                rig.Set(MockProperty.CartridgeSensor, "0");
                rig.WaitUntil(() => !rig.Hardware.IsCartridgeInserted());
                Assert.Null(rig.Hardware.GetCartridgeInformation());
                Assert.False(cartridges.Last().PluggedIn);

                List<EmptyEventArgument> disconnected = rig.Record<DisconnectFromDeviceFinishedEvent, EmptyEventArgument>();
                Assert.True(rig.Hardware.DisconnectFromDevice());
                rig.WaitUntil(() => disconnected.Count == 1);
                Assert.False(rig.Hardware.IsDeviceAvailable());
                Assert.False(rig.Hardware.GetInstrumentStatus().Connected);
                Assert.False(available.Last().Available);
            }
        }

        [Fact]
        public void AnInsertedCartridge_TakesTheCartridgeTypeOfTheShortcutInItsId()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Container.Resolve<Welrevia.Profile.ProfileModule>().Initialize();
                TestSession.LogOnAdministrator(rig.Container);
                rig.Container.Resolve<IPersistenceService>().Save(EntityType.CatridgeType, new CartridgeType { Name = "DNA Screening", Shortcut = "Z" }, "DNA Screening", false);
                List<CartridgeStateChangedEventArgument> cartridges = rig.Record<CartridgeStateChangedEvent, CartridgeStateChangedEventArgument>();
                rig.Set(MockProperty.CartridgeSerialNumber, "5024010Z01");
                rig.Connect();

                Assert.Equal("DNA Screening", rig.Hardware.GetCartridgeInformation().CartridgeType.Name);
                Assert.Equal("DNA Screening", cartridges.Last().CartridgeType);
                rig.Set(MockProperty.CartridgeSerialNumber, "5024010X01");
                rig.WaitUntil(() => rig.Hardware.GetCartridgeInformation().CartridgeId == "5024010X01");
                Assert.Null(rig.Hardware.GetCartridgeInformation().CartridgeType);
            }
        }

        [Fact]
        public void Connect_OnAPortWithoutInstrument_ReportsTheDeviceNotAvailable_UntilTheSettingsNameTheInstrumentsPort()
        {
            using (InstrumentRig rig = new InstrumentRig("COM7"))
            {
                List<HardwareStatusErrorEventArgument> errors = rig.Record<HardwareStatusErrorEvent, HardwareStatusErrorEventArgument>();
                Assert.True(rig.Hardware.ConnectToDevice());
                rig.WaitUntil(() => errors.Count == 1);

                Assert.Equal("Device not available", errors.Single().ErrorText);
                Assert.False(rig.Hardware.IsDeviceAvailable());
                Assert.False(rig.Hardware.IsTryingConnectToDevice());
                Assert.Throws<WelreviaMaintenanceServiceException>(() => rig.Maintenance.LatchCartridge());

                ISystemSettingsService settings = rig.Resolve<ISystemSettingsService>();
                Settings global = settings.GetSettings();
                global.SettingsInstrument.ComChannel = "Mock";
                settings.SaveSettings(global, SettingsType.Global);
                rig.Resolve<IEventAggregator>().GetEvent<ComChannelSettingChangedEvent>().Publish(EmptyEventArgument.Empty);
                rig.WaitUntil(rig.Hardware.IsDeviceAvailable);
                Assert.Equal("Mock", rig.Hardware.GetLastUsedComChannel());
            }
        }

        [Fact]
        public void LatchUnlatchParkLoadHome_InstrumentId_AndMockProperties()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                List<EmptyEventArgument> latched = rig.Record<LatchCartridgeEndEvent, EmptyEventArgument>();
                rig.Maintenance.LatchCartridge();
                rig.WaitUntil(() => latched.Count == 1 && rig.Hardware.GetInstrumentStatus().CartridgeLatched);
                Assert.Equal("1", rig.Adapter.GetMockDeviceProperty(MockProperty.CartridgeLatch));

                List<EmptyEventArgument> unlatched = rig.Record<UnlatchCartridgeEndEvent, EmptyEventArgument>();
                rig.Maintenance.UnlatchCartridge();
                rig.WaitUntil(() => unlatched.Count == 1 && !rig.Hardware.GetInstrumentStatus().CartridgeLatched);

                List<EmptyEventArgument> parked = rig.Record<ParkEndEvent, EmptyEventArgument>();
                rig.Maintenance.Park();
                rig.WaitUntil(() => parked.Count == 1);
                List<EmptyEventArgument> loaded = rig.Record<LoadEndEvent, EmptyEventArgument>();
                rig.Maintenance.Load();
                rig.WaitUntil(() => loaded.Count == 1);
                List<EmptyEventArgument> home = rig.Record<MoveToHomeEndEvent, EmptyEventArgument>();
                rig.Maintenance.MoveToHome();
                rig.WaitUntil(() => home.Count == 1);

                rig.Hardware.SetInstrumentId("WX-42");
                rig.WaitUntil(() => rig.Hardware.GetInstrumentId() == "WX-42");
                Assert.Equal("WX-42", rig.Adapter.GetMockDeviceProperty(MockProperty.InstrumentSerialNumber));
                List<InstrumentIdEventArgument> ids = rig.Record<InstrumentIdEvent, InstrumentIdEventArgument>();
                rig.Adapter.ReadInstrumentIdRun();
                rig.WaitUntil(() => ids.Count == 1);
                Assert.Equal("WX-42", ids.Single().InstrumentId);

                rig.Set(MockProperty.DataType, "rna");
                Assert.Equal("rna", rig.Adapter.GetMockDeviceProperty(MockProperty.DataType));
            }
        }

        [Fact]
        public void Park_WithTheSampleDoorOpen_EndsInAMaintenanceError()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                rig.Set(MockProperty.Interlock2, "0");
                List<MaintenanceErrorEventArgument> errors = rig.Record<MaintenanceErrorEvent, MaintenanceErrorEventArgument>();
                List<ErrorRunEventArgument> runErrors = rig.Record<ErrorRunEvent, ErrorRunEventArgument>();
                rig.Maintenance.Park();
                rig.WaitUntil(() => errors.Count == 1);

                Assert.Equal("Sample door is open", errors.Single().ErrorText);
                Assert.Single(runErrors);

                // The error ended the function: the next one starts.
                rig.Set(MockProperty.Interlock2, "1");
                List<EmptyEventArgument> parked = rig.Record<ParkEndEvent, EmptyEventArgument>();
                rig.Maintenance.Park();
                rig.WaitUntil(() => parked.Count == 1);
            }
        }

        [Fact]
        public void Adapter_RefusesASecondRequest_NamingBothMethods_AndReportsAStrayAnswerOnce()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                List<ErrorRunEventArgument> errors = rig.Record<ErrorRunEvent, ErrorRunEventArgument>();
                List<EmptyEventArgument> latched = rig.Record<LatchCartridgeRunEndEvent, EmptyEventArgument>();
                rig.Adapter.LatchCartridgeRun();
                WelreviaRunControllerException busy = Assert.Throws<WelreviaRunControllerException>(() => rig.Adapter.UnlatchCartridgeRun());
                Assert.Contains("UnlatchCartridgeRun", busy.Message);
                Assert.Contains("LatchCartridgeRun", busy.Message);
                rig.WaitUntil(() => latched.Count == 1);

                ((Welrevia.Instrument.RunController.RunControllerAdapter)rig.Adapter).SendSensorEventCallback(new SensorEventRun { RequestId = 99 });
                rig.Pump(300);
                Assert.Single(errors);
                Assert.DoesNotContain("{", errors.Single().ErrorText);
            }
        }
    }
}
