namespace Welrevia.Tests.InstrumentUI
{
    using Welrevia.InstrumentUI.Maintenance;
    using Welrevia.InstrumentUI.Maintenance.ChangeInstrumentIdPage;
    using Welrevia.InstrumentUI.Maintenance.MotorTeaching;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class MotorTeachingAndInstrumentIdTests
    {
        private static readonly EmptyCommandArgument Empty = EmptyCommandArgument.Empty;

        [Fact]
        public void MotorTeaching_MovesTheMotors_TakesRowDMarker1AndHeight_AndStoresThemAsTheCoordinates()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                MotorTeachingPageViewModel teaching = (MotorTeachingPageViewModel)maintenance.Pages[3];
                Assert.False(teaching.MoveVerticalDownCommand.CanExecute(Empty));

                teaching.StartCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => teaching.IsTeachingStarted && !teaching.IsBusy);
                Assert.Equal(200, teaching.Coordinates.AbsolutePositionMarker1);
                Assert.False(maintenance.IsNotInEditMode);

                teaching.MoveToPositionCommand.Execute(Position.M1);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                teaching.MoveHorizontalForwardCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                teaching.SetMarker1Command.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                Assert.Equal(210, teaching.Marker1Y);

                teaching.StepSize = MoveMotorStepSize.Step1;
                teaching.MoveHorizontalBackCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                teaching.SetRowDCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                Assert.Equal(209, teaching.RowDY);

                Assert.False(teaching.SavePositionsCommand.CanExecute(Empty));
                teaching.StepSize = MoveMotorStepSize.Step100;
                teaching.MoveVerticalDownCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                Assert.Equal(CurrentMotorRunDirection.ZMotor, teaching.CurrentMotorRunDirection);
                teaching.SetHeightCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                Assert.Equal(100, teaching.HeightZ);

                teaching.SavePositionsCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => teaching.StatusMessage == Labels.MotorTeachingView_PositionsSaved_msg && !teaching.IsBusy);
                Assert.Equal(210, teaching.Coordinates.AbsolutePositionMarker1);
                Assert.Equal(new short[] { 130, 150, 170, 610 }, new[] { teaching.Coordinates.AbsolutePositionWaterpark, teaching.Coordinates.AbsolutePositionWaterinject, teaching.Coordinates.AbsolutePositionBuffer, teaching.Coordinates.AbsolutePositionMarker2 });
                Assert.Equal(206, teaching.Coordinates.AbsolutePositionRowA);
                Assert.Equal(100, teaching.Coordinates.AbsolutePositionHeight);
                Assert.Equal("100", rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.Height));
            }
        }

        [Fact]
        public void MotorTeaching_AMoveTheInstrumentRefuses_ShowsItsErrorAndFreesThePage()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                MotorTeachingPageViewModel teaching = (MotorTeachingPageViewModel)maintenance.Pages[3];
                teaching.StartCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => teaching.IsTeachingStarted && !teaching.IsBusy);

                // the Z motor stands at 0: moving it up leaves the range
                teaching.MoveVerticalUpCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !teaching.IsBusy);
                Assert.False(string.IsNullOrEmpty(teaching.StatusMessage));
                Assert.True(teaching.MoveVerticalDownCommand.CanExecute(Empty));
            }
        }

        [Fact]
        public void ChangeInstrumentId_WritesTheIdToTheInstrument()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                MaintenanceViewModel maintenance = (MaintenanceViewModel)rig.Resolve<IMaintenanceViewModel>();
                maintenance.Initialize();
                ChangeInstrumentIdPageViewModel page = (ChangeInstrumentIdPageViewModel)maintenance.Pages[4];
                Assert.Equal("MOCK-0001", page.CurrentInstrumentId);
                Assert.False(page.ChangeInstrumentIdCommand.CanExecute(Empty));

                page.InstrumentId = "WX-42";
                page.ChangeInstrumentIdCommand.Execute(Empty);
                Assert.False(page.IsInFinalState);
                rig.Instrument.WaitUntil(() => page.IsInFinalState);
                Assert.Equal("WX-42", page.CurrentInstrumentId);
                Assert.Equal("WX-42", rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.InstrumentSerialNumber));

                page.InstrumentId = "AN-ID-OF-MORE-THAN-SIXTEEN";
                page.ChangeInstrumentIdCommand.Execute(Empty);
                Assert.True(page.IsInFinalState);
                Assert.False(string.IsNullOrEmpty(page.StatusMessage));
                Assert.Equal("WX-42", page.CurrentInstrumentId);
            }
        }
    }
}
