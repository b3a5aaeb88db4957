namespace Welrevia.Tests.Instrument
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Xunit;

    public class SystemCheckWorkflowTests
    {
        [Fact]
        public void DetectorTest_AcceptedPasses_RejectedFails_AndTheResultIsSaved()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                IDetectorTestController detector = rig.Resolve<IDetectorTestController>();
                detector.PerformTransition(DetectorTestTrigger.StartDetectorTest);
                Assert.Equal(DetectorTestState.AcceptTestResultRequest, rig.Run(detector, DetectorTestState.AcceptTestResultRequest));
                Assert.Equal(12, detector.DetectorTestResult.AcquiredData.ResultPerChannel.Count);
                Assert.True(detector.DetectorTestResult.AcquiredData.ResultPerChannel.All(channel => channel.DetectorCounts.Count > 10));
                detector.PerformTransition(DetectorTestTrigger.DetectorTestResultsAccepted);
                Assert.Equal(DetectorTestState.Success, detector.CurrentState);
                Assert.True(detector.DetectorTestResult.DetectorTestOk);

                rig.Tests.SaveSystemTestLog(new SystemTest { DetectorTest = detector.DetectorTestResult });
                string saved = Directory.GetFiles(rig.Resolve<ISystemSettingsService>().GetDirectoryPath(Settings.Troubleshooting)).Single();
                Assert.Contains("<DetectorTestOk>true</DetectorTestOk>", File.ReadAllText(saved));

                detector.RestartWorkflow();
                detector.PerformTransition(DetectorTestTrigger.StartDetectorTest);
                rig.Run(detector, DetectorTestState.AcceptTestResultRequest);
                detector.PerformTransition(DetectorTestTrigger.DetectorTestResultsRejected);
                Assert.Equal(DetectorTestState.Failure, detector.CurrentState);
                Assert.False(detector.DetectorTestResult.DetectorTestOk);
            }
        }

        [Fact]
        public void FilterCheck_NoiseHeardWithoutGelPasses_NoNoiseFails()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                IFilterCheckController filter = rig.Resolve<IFilterCheckController>();
                filter.PerformTransition(FilterCheckTrigger.StartFilterCheck);
                Assert.Equal(FilterCheckState.RemoveCartridgeRequest, filter.CurrentState);
                rig.Set(MockProperty.CartridgeSensor, "0");
                rig.WaitUntil(() => !rig.Hardware.IsCartridgeInserted());
                filter.PerformTransition(FilterCheckTrigger.RemoveCartridge);
                filter.PerformTransition(FilterCheckTrigger.InsertTissue);
                rig.Run(filter, FilterCheckState.GoingToStartPurgeInformation);
                filter.PerformTransition(FilterCheckTrigger.StartPurge);
                Assert.Equal(FilterCheckState.PurgeHeardConfirmation, rig.Run(filter, FilterCheckState.PurgeHeardConfirmation));
                filter.PerformTransition(FilterCheckTrigger.HeardNoise);
                rig.Run(filter, FilterCheckState.RemoveTissueRequest);
                filter.PerformTransition(FilterCheckTrigger.RemoveTissue);
                filter.PerformTransition(FilterCheckTrigger.NoGelInTissue);
                Assert.Equal(FilterCheckState.Success, filter.CurrentState);
                Assert.True(filter.Result.FilterCheckOk);

                filter.RestartWorkflow();
                filter.PerformTransition(FilterCheckTrigger.StartFilterCheck);
                filter.PerformTransition(FilterCheckTrigger.InsertTissue);
                rig.Run(filter, FilterCheckState.GoingToStartPurgeInformation);
                filter.PerformTransition(FilterCheckTrigger.StartPurge);
                rig.Run(filter, FilterCheckState.PurgeHeardConfirmation);
                filter.PerformTransition(FilterCheckTrigger.NoNoise);
                filter.PerformTransition(FilterCheckTrigger.CloggedInformationConfirmed);
                rig.Run(filter, FilterCheckState.RemoveTissueRequest);
                filter.PerformTransition(FilterCheckTrigger.RemoveTissue);
                Assert.Equal(FilterCheckState.Failure, filter.CurrentState);
                Assert.False(filter.Result.FilterCheckOk);
            }
        }

        [Fact]
        public void LeakageTest_InternalN2_BothPassesSucceed()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                ILeakageTestController leakage = rig.Resolve<ILeakageTestController>();
                leakage.PerformTransition(LeakageTestTrigger.StartLeakageTest);
                rig.Run(leakage, LeakageTestState.InternalExternalN2SupplyRequest);
                leakage.PerformTransition(LeakageTestTrigger.InternalN2SupplyUsed);

                Assert.Equal(LeakageTestState.CompleteSuccess, rig.Run(leakage));
                Assert.True(leakage.CompleteLeakageTestResult.LatchedLeakageTest.PressureTest1Passed);
                Assert.True(leakage.CompleteLeakageTestResult.UnlatchedLeakageTest.PressureTest1Passed);
                Assert.Equal(2, leakage.HistoryPath.Count(state => state.State == LeakageTestState.PressureTest1InProgress));
                Assert.False(rig.Hardware.GetInstrumentStatus().CartridgeLatched);
            }
        }

        [Fact]
        public void LeakageTest_ExternalN2_BothPassesSucceed()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                ILeakageTestController leakage = rig.Resolve<ILeakageTestController>();
                leakage.PerformTransition(LeakageTestTrigger.StartLeakageTest);
                rig.Run(leakage, LeakageTestState.InternalExternalN2SupplyRequest);
                leakage.PerformTransition(LeakageTestTrigger.ExternalN2SupplyUsed);
                leakage.PerformTransition(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingConfirmed);
                rig.Run(leakage, LeakageTestState.RemoveExternalN2SupplyInputTubingRequest);
                leakage.PerformTransition(LeakageTestTrigger.RemoveExternalN2SupplyInputTubingConfirmed);

                Assert.Equal(LeakageTestState.CompleteSuccess, rig.Run(leakage));
                Assert.True(leakage.CompleteLeakageTestResult.UnlatchedLeakageTest.PressureTest1Passed);
            }
        }

        [Fact]
        public void LeakageTest_PressureLostInBothParts_FailsWithTheLeakageRate_AndLowSupplyAsksForAChange()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                List<PressureFallbackTestStartEventArgument> fallbacks = rig.Record<PressureFallbackTestStartEvent, PressureFallbackTestStartEventArgument>();
                ILeakageTestController leakage = rig.Resolve<ILeakageTestController>();
                leakage.PerformTransition(LeakageTestTrigger.StartLeakageTest);
                rig.Run(leakage, LeakageTestState.InternalExternalN2SupplyRequest);
                leakage.PerformTransition(LeakageTestTrigger.InternalN2SupplyUsed);
                rig.Run(leakage, LeakageTestState.PressureTest1InProgress);
                rig.Set(MockProperty.Pressure2, "0");

                Assert.Equal(LeakageTestState.Failure, rig.Run(leakage));
                Assert.Single(fallbacks);
                Assert.Contains(LeakageTestState.PressureTest2InProgress, leakage.HistoryPath.Select(state => state.State));
                LeakageTest failed = leakage.CompleteLeakageTestResult.LatchedLeakageTest;
                Assert.False(failed.PressureTest2Passed);
                Assert.Equal(60 / failed.ElapsedTime, failed.LeakageRate.Value, 9);
                Assert.StartsWith("Leakage test failed after 0 minutes, leakage rate ", leakage.HistoryPath.Last().Message);
                Assert.DoesNotContain("Unknown", leakage.HistoryPath.Last().Message);

                leakage.RestartWorkflow();
                leakage.PerformTransition(LeakageTestTrigger.StartLeakageTest);
                leakage.PerformTransition(LeakageTestTrigger.InternalN2SupplyUsed);
                Assert.Equal(LeakageTestState.ChangeInternalN2SupplyRequest, rig.Run(leakage, LeakageTestState.ChangeInternalN2SupplyRequest));
            }
        }

        [Fact]
        public void MovementCheck_AfterTheCartridgeIsRemoved_Passes_AndAStalledMotorFails()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                List<MovementCheckResultEventArgument> steps = rig.Record<MovementCheckResultEvent, MovementCheckResultEventArgument>();
                IMovementCheckController movement = rig.Resolve<IMovementCheckController>();
                movement.PerformTransition(MovementCheckTrigger.StartPrepareMovementCheck);
                Assert.Equal(MovementCheckState.RemoveCartridgeRequest, movement.CurrentState);
                rig.Set(MockProperty.CartridgeSensor, "0");
                rig.WaitUntil(() => !rig.Hardware.IsCartridgeInserted());
                movement.PerformTransition(MovementCheckTrigger.ConfirmCartridgeRemoved);

                Assert.Equal(MovementCheckState.Success, rig.Run(movement));
                Assert.True(movement.Result.MovementCheckOk);
                Assert.Equal(4, steps.Count(step => step.StepSuccessful));
                Assert.Equal(4, movement.HistoryPath.Count(state => state.State == MovementCheckState.WaitingForHome && state.Data != null));

                movement.RestartWorkflow();
                rig.Set(MockProperty.Motorb, "0");
                movement.PerformTransition(MovementCheckTrigger.StartPrepareMovementCheck);
                Assert.Equal(MovementCheckState.Failure, rig.Run(movement));
                Assert.False(movement.Result.MovementCheckOk);
                Assert.False(steps.Last().StepSuccessful);
                Assert.Equal(MotorRun.ZMotor, steps.Last().Direction);
            }
        }
    }
}
