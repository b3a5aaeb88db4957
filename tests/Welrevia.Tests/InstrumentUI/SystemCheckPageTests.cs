namespace Welrevia.Tests.InstrumentUI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.InstrumentUI.SystemCheck;
    using Welrevia.InstrumentUI.SystemCheck.DetectorTestPage;
    using Welrevia.InstrumentUI.SystemCheck.FilterCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.LeakageTestPage;
    using Welrevia.InstrumentUI.SystemCheck.MovementCheckPage;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class SystemCheckPageTests
    {
        private static readonly EmptyCommandArgument Empty = EmptyCommandArgument.Empty;

        internal static SystemCheckViewModel SystemCheck(InstrumentUIRig rig)
        {
            SystemCheckViewModel systemCheck = (SystemCheckViewModel)rig.Resolve<ISystemCheckViewModel>();
            systemCheck.Initialize();
            return systemCheck;
        }

        /// <summary>The system test logs saved in the troubleshooting folder.</summary>
        internal static string[] SavedTests(InstrumentUIRig rig)
        {
            string folder = rig.Resolve<ISystemSettingsService>().GetDirectoryPath(Settings.Troubleshooting);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).ToArray() : new string[0];
        }

        [Fact]
        public void DetectorTestPage_AcceptedTestIsSaved_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheck(rig);
                DetectorTestPageViewModel detector = (DetectorTestPageViewModel)systemCheck.Pages[2];
                Assert.True(systemCheck.ChangeToPageCommand.CanExecute(detector));
                systemCheck.ChangeToPageCommand.Execute(detector);

                detector.PerformTransitionCommand.Execute(DetectorTestTrigger.StartDetectorTest);
                Assert.False(systemCheck.ChangeToPageCommand.CanExecute(systemCheck.Pages[0]));
                rig.Instrument.WaitUntil(() => detector.PerformTransitionCommand.CanExecute(DetectorTestTrigger.DetectorTestResultsAccepted));
                detector.PerformTransitionCommand.Execute(DetectorTestTrigger.DetectorTestResultsAccepted);
                Assert.Equal(new List<DetectorTestState> { DetectorTestState.Initial, DetectorTestState.DetectorTestInProgress, DetectorTestState.AcceptTestResultRequest, DetectorTestState.Success }, MaintenancePageTests.Path(detector.CurrentPathView));
                Assert.Contains("<DetectorTestOk>true</DetectorTestOk>", SavedTests(rig).Single());
                Assert.True(systemCheck.ChangeToPageCommand.CanExecute(systemCheck.Pages[0]));

                detector.RestartCommand.Execute(Empty);
                Assert.Equal(new List<DetectorTestState> { DetectorTestState.Initial }, MaintenancePageTests.Path(detector.CurrentPathView));
                rig.Instrument.SetConstants(constants => constants.LengthOfDetectorTest = 10);
                detector.PerformTransitionCommand.Execute(DetectorTestTrigger.StartDetectorTest);
                rig.Instrument.WaitUntil(() => detector.AbortTestServiceCommand.CanExecute(Empty));
                detector.AbortTestServiceCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => detector.IsInFinalState);
                Assert.Equal(DetectorTestState.Cancel, detector.CurrentPathView.Last().State);
                Assert.Single(SavedTests(rig));
            }
        }

        [Fact]
        public void MovementCheckPage_AfterTheCartridgeIsRemoved_MovesToItsResult_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheck(rig);
                MovementCheckPageViewModel movement = (MovementCheckPageViewModel)systemCheck.Pages[1];
                systemCheck.ChangeToPageCommand.Execute(movement);

                movement.PerformTransitionCommand.Execute(MovementCheckTrigger.StartPrepareMovementCheck);
                Assert.False(movement.PerformTransitionCommand.CanExecute(MovementCheckTrigger.StartPrepareMovementCheck));
                rig.Instrument.Set(MockProperty.CartridgeSensor, "0");
                rig.Instrument.WaitUntil(() => !rig.Instrument.Hardware.IsCartridgeInserted());
                movement.PerformTransitionCommand.Execute(MovementCheckTrigger.ConfirmCartridgeRemoved);
                rig.Instrument.WaitUntil(() => movement.IsInFinalState);
                List<MovementCheckState> path = MaintenancePageTests.Path(movement.CurrentPathView);
                Assert.Equal(new List<MovementCheckState> { MovementCheckState.Initial, MovementCheckState.RemoveCartridgeRequest }, path.Take(2).ToList());
                Assert.Equal(MovementCheckState.Success, path.Last());
                Assert.True(movement.Result.MovementCheckOk);
                Assert.Contains("<MovementCheckOk>true</MovementCheckOk>", SavedTests(rig).Single());

                movement.RestartCommand.Execute(Empty);
                movement.PerformTransitionCommand.Execute(MovementCheckTrigger.StartPrepareMovementCheck);
                rig.Instrument.WaitUntil(() => movement.AbortTestServiceCommand.CanExecute(Empty));
                movement.AbortTestServiceCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => movement.IsInFinalState);
                Assert.Equal(MovementCheckState.Cancel, movement.CurrentPathView.Last().State);
                Assert.Single(SavedTests(rig));
            }
        }

        [Fact]
        public void LeakageTestPage_WithTheInternalSupply_Succeeds_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheck(rig);
                LeakageTestPageViewModel leakage = (LeakageTestPageViewModel)systemCheck.Pages[3];
                systemCheck.ChangeToPageCommand.Execute(leakage);

                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.StartLeakageTest);
                rig.Instrument.WaitUntil(() => leakage.PerformTransitionCommand.CanExecute(LeakageTestTrigger.InternalN2SupplyUsed));
                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.InternalN2SupplyUsed);
                rig.Instrument.WaitUntil(() => leakage.IsInFinalState);
                List<LeakageTestState> path = MaintenancePageTests.Path(leakage.CurrentPathView);
                Assert.Equal(LeakageTestState.CompleteSuccess, path.Last());
                Assert.Contains(LeakageTestState.PressureTest1InProgress, path);
                Assert.Contains("<PressureTest1Passed>true</PressureTest1Passed>", SavedTests(rig).Single());

                leakage.RestartCommand.Execute(Empty);
                rig.Instrument.SetConstants(constants => constants.PressureTestPart1Duration = rig.Instrument.Shipped.PressureTestPart1Duration);
                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.StartLeakageTest);
                rig.Instrument.WaitUntil(() => leakage.PerformTransitionCommand.CanExecute(LeakageTestTrigger.InternalN2SupplyUsed));
                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.InternalN2SupplyUsed);
                rig.Instrument.WaitUntil(() => leakage.CurrentPathView.Any(step => step.State == LeakageTestState.PressureTest1InProgress) && leakage.AbortTestServiceCommand.CanExecute(Empty));
                Assert.Equal(TimeSpan.FromMinutes(1), leakage.CurrentPathView.Last(step => step.State == LeakageTestState.PressureTest1InProgress).EstimatedTimeTotal);
                leakage.AbortTestServiceCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => leakage.IsInFinalState);
                Assert.Equal(LeakageTestState.PressureTestCanceled, leakage.CurrentPathView.Last().State);
            }
        }

        [Fact]
        public void FilterCheckPage_NoiseHeardWithoutGel_Passes_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheck(rig);
                FilterCheckPageViewModel filter = (FilterCheckPageViewModel)systemCheck.Pages[4];
                systemCheck.ChangeToPageCommand.Execute(filter);

                rig.Instrument.Set(MockProperty.CartridgeSensor, "0");
                rig.Instrument.WaitUntil(() => !rig.Instrument.Hardware.IsCartridgeInserted());
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartFilterCheck);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.InsertTissue);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.StartPurge));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartPurge);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.HeardNoise));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.HeardNoise);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.RemoveTissue));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.RemoveTissue);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.NoGelInTissue);
                Assert.True(filter.IsInFinalState);
                Assert.Equal(FilterCheckState.Success, filter.CurrentPathView.Last().State);
                Assert.Contains(FilterCheckState.PurgeHeardConfirmation, MaintenancePageTests.Path(filter.CurrentPathView));
                Assert.Contains("<FilterCheckOk>true</FilterCheckOk>", SavedTests(rig).Single());

                filter.RestartCommand.Execute(Empty);
                rig.Instrument.SetConstants(constants => constants.FilterCheckPurgeDuration = 10);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartFilterCheck);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.InsertTissue);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.StartPurge));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartPurge);
                rig.Instrument.WaitUntil(() => filter.AbortTestServiceCommand.CanExecute(Empty));
                filter.AbortTestServiceCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => filter.IsInFinalState);
                Assert.Equal(FilterCheckState.Cancel, filter.CurrentPathView.Last().State);
                Assert.Single(SavedTests(rig));
            }
        }
    }
}
