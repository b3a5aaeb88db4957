namespace Welrevia.Tests.InstrumentUI
{
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.InstrumentUI.SystemCheck;
    using Welrevia.InstrumentUI.SystemCheck.CompleteCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.DetectorTestPage;
    using Welrevia.InstrumentUI.SystemCheck.FilterCheckPage;
    using Welrevia.InstrumentUI.SystemCheck.LeakageTestPage;
    using Welrevia.InstrumentUI.SystemCheck.MovementCheckPage;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class CompleteCheckTests
    {
        private static readonly EmptyCommandArgument Empty = EmptyCommandArgument.Empty;

        private static MovementCheckPageViewModel StartAndRunTheMovementCheck(InstrumentUIRig rig, SystemCheckViewModel systemCheck)
        {
            CompleteCheckPageViewModel complete = (CompleteCheckPageViewModel)systemCheck.CurrentPage;
            Assert.True(complete.StartCompleteCheckCommand.CanExecute(Empty));
            complete.StartCompleteCheckCommand.Execute(Empty);

            MovementCheckPageViewModel movement = (MovementCheckPageViewModel)systemCheck.CurrentPage;
            Assert.False(systemCheck.IsWizardEnabled);
            Assert.True(systemCheck.Pages.All(page => page.IsCompleteCheckRunning));
            Assert.False(movement.ContinueCommand.CanExecute(Empty));
            movement.PerformTransitionCommand.Execute(MovementCheckTrigger.StartPrepareMovementCheck);
            rig.Instrument.Set(MockProperty.CartridgeSensor, "0");
            rig.Instrument.WaitUntil(() => !rig.Instrument.Hardware.IsCartridgeInserted());
            movement.PerformTransitionCommand.Execute(MovementCheckTrigger.ConfirmCartridgeRemoved);
            rig.Instrument.WaitUntil(() => movement.IsInFinalState);
            Assert.False(movement.RestartCommand.CanExecute(Empty));
            return movement;
        }

        [Fact]
        public void CompleteCheck_RunsTheChecksInTurn_AndSavesTheirResultsAsOneSystemTest()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheckPageTests.SystemCheck(rig);
                MovementCheckPageViewModel movement = StartAndRunTheMovementCheck(rig, systemCheck);
                movement.ContinueCommand.Execute(Empty);

                DetectorTestPageViewModel detector = (DetectorTestPageViewModel)systemCheck.CurrentPage;
                Assert.False(movement.IsActive);
                detector.PerformTransitionCommand.Execute(DetectorTestTrigger.StartDetectorTest);
                rig.Instrument.WaitUntil(() => detector.PerformTransitionCommand.CanExecute(DetectorTestTrigger.DetectorTestResultsAccepted));
                detector.PerformTransitionCommand.Execute(DetectorTestTrigger.DetectorTestResultsAccepted);
                detector.ContinueCommand.Execute(Empty);

                LeakageTestPageViewModel leakage = (LeakageTestPageViewModel)systemCheck.CurrentPage;
                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.StartLeakageTest);
                rig.Instrument.WaitUntil(() => leakage.PerformTransitionCommand.CanExecute(LeakageTestTrigger.InternalN2SupplyUsed));
                leakage.PerformTransitionCommand.Execute(LeakageTestTrigger.InternalN2SupplyUsed);
                rig.Instrument.WaitUntil(() => leakage.IsInFinalState);
                leakage.ContinueCommand.Execute(Empty);

                FilterCheckPageViewModel filter = (FilterCheckPageViewModel)systemCheck.CurrentPage;
                Assert.True(systemCheck.IsOnLastPage);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartFilterCheck);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.InsertTissue);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.StartPurge));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.StartPurge);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.HeardNoise));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.HeardNoise);
                rig.Instrument.WaitUntil(() => filter.PerformTransitionCommand.CanExecute(FilterCheckTrigger.RemoveTissue));
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.RemoveTissue);
                filter.PerformTransitionCommand.Execute(FilterCheckTrigger.NoGelInTissue);
                Assert.False(filter.StopCompleteCheckCommand.CanExecute(Empty));
                Assert.Empty(SystemCheckPageTests.SavedTests(rig));
                filter.ContinueCommand.Execute(Empty);

                string saved = SystemCheckPageTests.SavedTests(rig).Single();
                foreach (string result in new[] { "MovementCheckOk", "DetectorTestOk", "FilterCheckOk" })
                {
                    Assert.Contains("<" + result + ">true</" + result + ">", saved);
                }

                Assert.True(systemCheck.CompleteSystemCheckResult.CompleteLeakageTest.LatchedLeakageTest.PressureTest1Passed);
                Assert.True(systemCheck.IsWizardEnabled);
                Assert.Equal(0, systemCheck.CurrentPageIndex);
                Assert.False(systemCheck.Pages.Any(page => page.IsCompleteCheckRunning));
            }
        }

        [Fact]
        public void CompleteCheck_StoppedAfterACheck_EndsWithoutSavingAnything()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                SystemCheckViewModel systemCheck = SystemCheckPageTests.SystemCheck(rig);
                MovementCheckPageViewModel movement = StartAndRunTheMovementCheck(rig, systemCheck);

                Assert.True(movement.StopCompleteCheckCommand.CanExecute(Empty));
                movement.StopCompleteCheckCommand.Execute(Empty);

                Assert.Equal(0, systemCheck.CurrentPageIndex);
                Assert.True(systemCheck.IsWizardEnabled);
                Assert.True(movement.IsInInitialState);
                Assert.False(movement.IsCompleteCheckRunning);
                Assert.Empty(SystemCheckPageTests.SavedTests(rig));
            }
        }
    }
}
