namespace Welrevia.Tests.Instrument
{
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Instrument.Resources;
    using Welrevia.ObjectModel.Models.Utilities;
    using Xunit;

    public class MaintenanceWorkflowTests
    {
        [Fact]
        public void Purge_LatchesHomesAndPurges_ToSuccess()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                IPurgeController purge = rig.Resolve<IPurgeController>();
                purge.PerformTransition(PurgeTrigger.StartPurge);

                Assert.Equal(PurgeState.Success, rig.Run(purge));
                Assert.Equal(
                    new[] { PurgeState.Initial, PurgeState.Latching, PurgeState.MovingToHomePosition, PurgeState.Purging, PurgeState.Success }.ToList(),
                    purge.HistoryPath.Select(state => state.State).ToList());
                Assert.True(rig.Hardware.GetInstrumentStatus().CartridgeLatched);
            }
        }

        [Fact]
        public void Purge_WithTheCartridgeDoorOpen_EndsInError_WithTheInstrumentsMessage()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                rig.Set(MockProperty.Interlock1, "0");
                IPurgeController purge = rig.Resolve<IPurgeController>();
                purge.PerformTransition(PurgeTrigger.StartPurge);

                Assert.Equal(PurgeState.Error, rig.Run(purge));
                Assert.Equal("Cartridge door is open", purge.HistoryPath.Last().Message);

                purge.RestartWorkflow();
                Assert.Equal(PurgeState.Initial, purge.CurrentState);
                Assert.Single(purge.HistoryPath);
            }
        }

        [Fact]
        public void Purge_WithoutCartridge_AsksForOne_AndEndsWithoutOne()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                rig.Set(MockProperty.CartridgeSensor, "0");
                rig.WaitUntil(() => !rig.Hardware.IsCartridgeInserted());
                IPurgeController purge = rig.Resolve<IPurgeController>();
                purge.PerformTransition(PurgeTrigger.StartPurge);
                Assert.Equal(PurgeState.InsertCartridgeRequest, purge.CurrentState);

                purge.PerformTransition(PurgeTrigger.InsertCartridge);
                Assert.Equal(PurgeState.FailureNoCartridgeInserted, rig.Run(purge));
            }
        }

        [Fact]
        public void LongPurge_ToSuccess_AndAborted()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                ILongPurgeController longPurge = rig.Resolve<ILongPurgeController>();
                longPurge.PerformTransition(LongPurgeTrigger.StartLongPurge);
                Assert.Equal(LongPurgeState.Success, rig.Run(longPurge));

                rig.SetConstants(constants => constants.LongPurgeDuration = 10);
                longPurge.RestartWorkflow();
                longPurge.PerformTransition(LongPurgeTrigger.StartLongPurge);
                Assert.Equal(LongPurgeState.LongPurgeInProgress, rig.Run(longPurge, LongPurgeState.LongPurgeInProgress));
                Assert.True(longPurge.HistoryPath.Last().CanAbort);
                rig.Maintenance.AbortExecution();
                Assert.Equal(LongPurgeState.Aborted, rig.Run(longPurge));
                Assert.Equal("0", rig.Adapter.GetMockDeviceProperty(MockProperty.PumpValve));
            }
        }

        [Fact]
        public void EmptyN2Bottle_WithTheCartridgeLatchedAndTheInstrumentDisconnected_EndsInError_AndRestarts()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                rig.Set(MockProperty.CartridgeLatch, "1");
                rig.WaitUntil(() => rig.Hardware.GetInstrumentStatus().CartridgeLatched);
                rig.Hardware.DisconnectFromDevice();
                rig.WaitUntil(() => !rig.Hardware.IsDeviceAvailable());
                IEmptyNitrogenGasBottleController empty = rig.Resolve<IEmptyNitrogenGasBottleController>();
                empty.PerformTransition(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);

                Assert.Equal(EmptyNitrogenGasBottleState.Error, empty.CurrentState);
                Assert.True(empty.IsInFinalState);
                Assert.Equal(Messages.MaintenanceService_DeviceNotConnected, empty.HistoryPath.Last().Message);
                empty.RestartWorkflow();
                Assert.Equal(EmptyNitrogenGasBottleState.Initial, empty.CurrentState);
            }
        }

        [Fact]
        public void EmptyN2Bottle_AfterTheCartridgeIsRemoved_ToSuccess_AndAborted()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                IEmptyNitrogenGasBottleController empty = rig.Resolve<IEmptyNitrogenGasBottleController>();
                empty.PerformTransition(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                Assert.Equal(EmptyNitrogenGasBottleState.RemoveCartridgeRequest, empty.CurrentState);
                empty.PerformTransition(EmptyNitrogenGasBottleTrigger.RemoveCartridge);
                Assert.Equal(EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved, empty.CurrentState);

                empty.RestartWorkflow();
                rig.Set(MockProperty.CartridgeSensor, "0");
                rig.WaitUntil(() => !rig.Hardware.IsCartridgeInserted());
                empty.PerformTransition(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                Assert.Equal(EmptyNitrogenGasBottleState.Success, rig.Run(empty));

                rig.SetConstants(constants => constants.EmptyingNitrogenCylinderMaxPurgeDuration = 10);
                empty.RestartWorkflow();
                empty.PerformTransition(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                rig.WaitUntil(() => rig.Adapter.GetMockDeviceProperty(MockProperty.PumpValve) == "1");
                rig.Maintenance.AbortExecution();
                Assert.Equal(EmptyNitrogenGasBottleState.Aborted, rig.Run(empty));
            }
        }
    }
}
