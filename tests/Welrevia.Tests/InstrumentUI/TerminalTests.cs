namespace Welrevia.Tests.InstrumentUI
{
    using System.Collections.Generic;
    using System.Linq;
    using Welrevia.Infrastructure.Interfaces.ProfileUI;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.InstrumentUI.Terminal;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Utilities;
    using Welrevia.Utility;
    using Xunit;

    public class TerminalTests
    {
        private static readonly EmptyCommandArgument Empty = EmptyCommandArgument.Empty;

        private static TerminalViewModel Terminal(InstrumentUIRig rig)
        {
            TerminalViewModel terminal = (TerminalViewModel)rig.Resolve<ITerminalViewModel>();
            terminal.Initialize();
            return terminal;
        }

        [Fact]
        public void Terminal_SendsAFreeTextCommandWithItsFirstWordUpperCased_AFirmwareCommandWithValidParameters_AnAction_AndAborts()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                TerminalViewModel terminal = Terminal(rig);
                FreeTextCommandViewModel freeText = (FreeTextCommandViewModel)terminal.SelectedCommandViewModel;
                Assert.False(terminal.NextActionCommand.CanExecute(Empty));
                freeText.FreeTextCmd = "  version";
                terminal.NextActionCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !terminal.IsExecuting);
                Assert.Equal(new List<string> { "> VERSION", "Mock 1.0", "Instrument command performed: VERSION" }, terminal.Output.ToList());

                LowLevelCommandViewModel lowLevel = (LowLevelCommandViewModel)terminal.CommandViewModels[1];
                terminal.SelectedCommandViewModel = lowLevel;
                rig.Instrument.Set(MockProperty.Eeprom1, "171");
                rig.Instrument.Set(MockProperty.Eeprom2, "205");
                lowLevel.CurrentlySelectedCommand = lowLevel.FirmwareCommandsList.Single(command => command.Command == "READMEMORY");
                lowLevel.CmdParam1 = "one";
                lowLevel.CmdParam2 = "2";
                Assert.False(terminal.NextActionCommand.CanExecute(Empty));
                lowLevel.CmdParam1 = "1";
                Assert.True(terminal.NextActionCommand.CanExecute(Empty));
                terminal.NextActionCommand.Execute(Empty);
                rig.Instrument.WaitUntil(() => !terminal.IsExecuting);
                Assert.Equal("> READMEMORY 1 2", terminal.Output[3]);
                Assert.Equal("171 205", terminal.Output[4]);

                ActionCommandViewModel action = (ActionCommandViewModel)terminal.CommandViewModels[2];
                ((IActionViewModel)action.ActionViewModel).MethodAction = new MethodAction(true) { Action = ActionType.Separate, Position = Position.A, Voltage = 5, Duration = 10 };
                Assert.True(action.IsCommandPopulated);
                action.SendCommand();
                Assert.Equal(Labels.TerminalView_NextAction_AbortExecution, terminal.NextActionText);
                rig.Instrument.WaitUntil(() => rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.HighVoltageOn) == "1");

                terminal.NextActionCommand.Execute(Empty);
                Assert.Equal(Labels.TerminalView_NextAction_AbortingExecution, terminal.NextActionText);
                Assert.False(terminal.NextActionCommand.CanExecute(Empty));
                rig.Instrument.WaitUntil(() => !terminal.IsExecuting);
                Assert.Equal("0", rig.Instrument.Adapter.GetMockDeviceProperty(MockProperty.HighVoltageOn));
                Assert.Equal(Labels.TerminalView_NextAction_SendToInstrument, terminal.NextActionText);
            }
        }

        [Fact]
        public void LowLevelCommand_TakesAsManyParametersAsTheCommandHas_AndRequiresTheRequiredOnes()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                LowLevelCommandViewModel lowLevel = (LowLevelCommandViewModel)Terminal(rig).CommandViewModels[1];
                FirmwareCommand command = new FirmwareCommand { Command = "MOVE", ParamCount = 4 };
                for (int index = 0; index < 4; index++)
                {
                    command.FirmwareCommandDataList.Add(new FirmwareCommandData { DataType = DataType.FLOAT, Necessity = index < 3 ? Necessity.Optional : Necessity.Required });
                }

                lowLevel.CurrentlySelectedCommand = command;
                Assert.False(lowLevel.IsCommandPopulated);
                lowLevel.CmdParam1 = "1.5";
                Assert.False(lowLevel.IsCommandPopulated);
            }
        }
    }
}
