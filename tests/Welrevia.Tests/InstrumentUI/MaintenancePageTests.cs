namespace Welrevia.Tests.InstrumentUI
{
    using System.Collections.Generic;
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.InstrumentUI.Maintenance;
    using Welrevia.InstrumentUI.Maintenance.EmptyN2BottlePage;
    using Welrevia.InstrumentUI.Maintenance.LongPurgePage;
    using Welrevia.InstrumentUI.Maintenance.PurgePage;
    using Welrevia.InstrumentUI.SystemCheck;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class MaintenancePageTests
    {
        internal static List<TState> Path<TState>(IEnumerable<StateWrapper<TState>> pathView)
        {
            return pathView.Select(step => step.State).ToList();
        }

        [Fact]
        public void MaintenanceAndSystemCheckTabs_Initialized_GiveEveryPageAndStepMarkerItsView()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                SystemCheckViewModel systemCheck = SystemCheckPageTests.SystemCheck(rig);

                Assert.Equal(5, maintenance.Pages.Count);
                Assert.Equal(5, systemCheck.Pages.Count);
                Assert.All(maintenance.Pages.Cast<IViewModel>().Concat(systemCheck.Pages).Concat(new IViewModel[] { maintenance.StepMarker, systemCheck.StepMarker }), page => Assert.Same(page, page.View.ViewModel));
            }
        }

        [Fact]
        public void PurgePage_RunsThePurgeToItsEnd_LocksTheOtherPagesMeanwhile_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                PurgePageViewModel purge = (PurgePageViewModel)maintenance.CurrentPage;
                Assert.Equal(new List<PurgeState> { PurgeState.Initial }, Path(purge.CurrentPathView));
                Assert.False(purge.PerformTransitionCommand.CanExecute(PurgeTrigger.InsertCartridge));

                purge.PerformTransitionCommand.Execute(PurgeTrigger.StartPurge);
                Assert.False(maintenance.IsNotInEditMode);
                Assert.False(maintenance.NextPageCommand.CanExecute(EmptyCommandArgument.Empty));
                Assert.Equal(PurgeState.MoreStatesAheadDummy, purge.CurrentPathView.Last().State);
                rig.Instrument.WaitUntil(() => purge.IsInFinalState);

                Assert.Equal(new List<PurgeState> { PurgeState.Initial, PurgeState.Latching, PurgeState.MovingToHomePosition, PurgeState.Purging, PurgeState.Success }, Path(purge.CurrentPathView));
                Assert.True(maintenance.IsNotInEditMode);
                Assert.True(maintenance.NextPageCommand.CanExecute(EmptyCommandArgument.Empty));

                Assert.True(purge.RestartCommand.CanExecute(EmptyCommandArgument.Empty));
                purge.RestartCommand.Execute(EmptyCommandArgument.Empty);
                Assert.Equal(new List<PurgeState> { PurgeState.Initial }, Path(purge.CurrentPathView));

                rig.Instrument.SetConstants(constants => constants.PurgeDuration = 10);
                Assert.False(purge.AbortCommand.CanExecute(EmptyCommandArgument.Empty));
                purge.PerformTransitionCommand.Execute(PurgeTrigger.StartPurge);
                rig.Instrument.WaitUntil(() => purge.AbortCommand.CanExecute(EmptyCommandArgument.Empty));
                purge.AbortCommand.Execute(EmptyCommandArgument.Empty);
                Assert.False(purge.AbortCommand.CanExecute(EmptyCommandArgument.Empty));
                rig.Instrument.WaitUntil(() => purge.IsInFinalState);
                Assert.Equal(PurgeState.Aborted, purge.CurrentPathView.Last().State);
                Assert.True(maintenance.IsNotInEditMode);
            }
        }
    

        [Fact]
        public void LongPurgePage_ReachedWithNext_RunsToItsEnd_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                maintenance.NextPageCommand.Execute(EmptyCommandArgument.Empty);
                LongPurgePageViewModel longPurge = (LongPurgePageViewModel)maintenance.CurrentPage;
                Assert.True(longPurge.IsActive);
                Assert.False(maintenance.Pages[0].IsActive);

                longPurge.PerformTransitionCommand.Execute(LongPurgeTrigger.StartLongPurge);
                rig.Instrument.WaitUntil(() => longPurge.IsInFinalState);
                Assert.Equal(new List<LongPurgeState> { LongPurgeState.Initial, LongPurgeState.Latching, LongPurgeState.MovingToHomePosition, LongPurgeState.LongPurgeInProgress, LongPurgeState.Success }, Path(longPurge.CurrentPathView));

                longPurge.RestartCommand.Execute(EmptyCommandArgument.Empty);
                rig.Instrument.SetConstants(constants => constants.LongPurgeDuration = 10);
                longPurge.PerformTransitionCommand.Execute(LongPurgeTrigger.StartLongPurge);
                rig.Instrument.WaitUntil(() => longPurge.AbortCommand.CanExecute(EmptyCommandArgument.Empty));
                longPurge.AbortCommand.Execute(EmptyCommandArgument.Empty);
                rig.Instrument.WaitUntil(() => longPurge.IsInFinalState);
                Assert.Equal(LongPurgeState.Aborted, longPurge.CurrentPathView.Last().State);
                Assert.Equal("0", rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.PumpValve));
            }
        }

        [Fact]
        public void EmptyN2BottlePage_WantsTheCartridgeRemoved_ThenEmptiesTheBottle_RestartsAndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                EmptyN2BottlePageViewModel empty = (EmptyN2BottlePageViewModel)maintenance.Pages[2];
                maintenance.ChangeToPageCommand.Execute(empty);
                Assert.Equal(2, maintenance.CurrentPageIndex);

                empty.PerformTransitionCommand.Execute(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                empty.PerformTransitionCommand.Execute(EmptyNitrogenGasBottleTrigger.RemoveCartridge);
                Assert.Equal(new List<EmptyNitrogenGasBottleState> { EmptyNitrogenGasBottleState.Initial, EmptyNitrogenGasBottleState.RemoveCartridgeRequest, EmptyNitrogenGasBottleState.FailureCartridgeNotRemoved }, Path(empty.CurrentPathView));

                Assert.True(empty.RestartCommand.CanExecute(EmptyCommandArgument.Empty));
                empty.RestartCommand.Execute(EmptyCommandArgument.Empty);
                rig.Instrument.Set(MockProperty.CartridgeSensor, "0");
                rig.Instrument.WaitUntil(() => !rig.Instrument.Hardware.IsCartridgeInserted());
                empty.PerformTransitionCommand.Execute(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                rig.Instrument.WaitUntil(() => empty.IsInFinalState);
                Assert.Equal(EmptyNitrogenGasBottleState.Success, empty.CurrentPathView.Last().State);

                empty.RestartCommand.Execute(EmptyCommandArgument.Empty);
                rig.Instrument.SetConstants(constants => constants.EmptyingNitrogenCylinderMaxPurgeDuration = 10);
                empty.PerformTransitionCommand.Execute(EmptyNitrogenGasBottleTrigger.StartEmptyNitrogenGasBottle);
                rig.Instrument.WaitUntil(() => empty.AbortCommand.CanExecute(EmptyCommandArgument.Empty));
                empty.AbortCommand.Execute(EmptyCommandArgument.Empty);
                rig.Instrument.WaitUntil(() => empty.IsInFinalState);
                Assert.Equal(EmptyNitrogenGasBottleState.Aborted, empty.CurrentPathView.Last().State);
            }
        }
    }
}
