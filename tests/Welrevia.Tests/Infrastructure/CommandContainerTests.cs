namespace Welrevia.Tests.Infrastructure
{
    using Welrevia.Infrastructure.Commands;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Utility;
    using Xunit;

    public class CommandContainerTests
    {
        [Fact]
        public void TheContainerEnablesAndDisablesItsCompositeCommands()
        {
            WelreviaProcessCommands commands = new WelreviaProcessCommands();
            bool started = false;
            commands.StartProcess.RegisterCommand(new WelreviaCommand(null, empty => started = true));

            commands.DisableAllCommands(false);
            Assert.False(commands.StartProcess.CanExecute(EmptyCommandArgument.Empty));

            commands.EnableCommand(commands.StopProcess);
            Assert.True(commands.StopProcess.CanExecute(EmptyCommandArgument.Empty));
            Assert.False(commands.StartProcess.CanExecute(EmptyCommandArgument.Empty));

            commands.EnableAllCommands(false);
            commands.DisableCommand(commands.StopProcess);
            Assert.False(commands.StopProcess.CanExecute(EmptyCommandArgument.Empty));
            Assert.True(commands.StartProcess.CanExecute(EmptyCommandArgument.Empty));
            commands.StartProcess.Execute(EmptyCommandArgument.Empty);
            Assert.True(started);
        }

        [Fact]
        public void AnEnabledCompositeCommandWaitsForItsRegisteredCommands()
        {
            WelreviaGlobalCommands commands = new WelreviaGlobalCommands();
            bool canUndo = false;
            WelreviaCommand undo = new WelreviaCommand(null, empty => { }, empty => canUndo);
            commands.Undo.RegisterCommand(undo);
            commands.EnableAllCommands(true);

            Assert.False(commands.Undo.CanExecute(EmptyCommandArgument.Empty));
            canUndo = true;
            Assert.True(commands.Undo.CanExecute(EmptyCommandArgument.Empty));

            commands.DisableAllCommands(true);
            Assert.False(commands.Undo.CanExecute(EmptyCommandArgument.Empty));
            Assert.False(commands.AboutBox.CanExecute(EmptyCommandArgument.Empty));
        }
    }
}
