namespace Welrevia.Tests.Instrument
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Welrevia.Infrastructure.Events.Maintenance;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.SystemCheck;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData;
    using Welrevia.ObjectModel.Utilities;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Logging;
    using Xunit;

    public class TerminalAndLoggingTests
    {
        [Fact]
        public void FreeTextCommand_FirmwareCommandWithParameters_Action_AndAbort()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Connect();
                List<TerminalResponseEventArgument> responses = rig.Record<TerminalResponseEvent, TerminalResponseEventArgument>();
                rig.Maintenance.ExecuteInstrumentCommand("VERSION");
                rig.WaitUntil(() => responses.Count == 2);
                Assert.Equal("Mock 1.0", responses[0].Response);
                Assert.Equal("Instrument command performed: VERSION", responses[1].Response);

                FirmwareCommand readMemory = rig.Maintenance.GetInstrumentCommandNames().Single(command => command.Command == "READMEMORY");
                rig.Set(MockProperty.Eeprom1, "171");
                rig.Set(MockProperty.Eeprom2, "205");
                Assert.Throws<WelreviaMaintenanceServiceException>(() => rig.Maintenance.ExecuteFirmwareCommand(readMemory, new List<string> { "1" }));
                Assert.Throws<WelreviaMaintenanceServiceException>(() => rig.Maintenance.ExecuteFirmwareCommand(readMemory, new List<string> { "one", "2" }));
                rig.Maintenance.ExecuteFirmwareCommand(readMemory, new List<string> { "1", "2" });
                rig.WaitUntil(() => responses.Count == 4);
                Assert.Equal("171 205", responses[2].Response);

                MethodAction separate = new MethodAction { Action = ActionType.Separate, Position = Position.A, Voltage = 5, Duration = 10 };
                rig.Maintenance.ExecuteAction(separate);
                rig.WaitUntil(() => rig.Adapter.GetMockDeviceProperty(MockProperty.HighVoltageOn) == "1");
                Assert.Equal("5", rig.Adapter.GetMockDeviceProperty(MockProperty.Voltage));
                List<EmptyEventArgument> aborted = rig.Record<AbortExecutionEndEvent, EmptyEventArgument>();
                rig.Maintenance.AbortExecution();
                rig.WaitUntil(() => aborted.Count == 1);
                Assert.Equal("0", rig.Adapter.GetMockDeviceProperty(MockProperty.HighVoltageOn));

                separate.Duration = 0;
                rig.Maintenance.ExecuteAction(separate);
                rig.WaitUntil(() => responses.Last().ResponseType == TerminalResponseType.Action);
                Assert.Equal(4, responses.Count(response => response.ResponseType == TerminalResponseType.Command));
            }
        }

        private class Sink : IWelreviaLogSink
        {
            public readonly List<WelreviaLogEntry> Entries = new List<WelreviaLogEntry>();

            public void LogMessage(WelreviaLogEntry entry)
            {
                this.Entries.Add(entry);
            }
        }

        [Fact]
        public void LoggingService_SubscribesASinkByLevelAndCategory()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                ILoggingService logging = rig.Resolve<ILoggingService>();
                IWelreviaLoggerFacade logger = rig.Resolve<IWelreviaLoggerFacade>();
                Sink sink = new Sink();
                logging.StartSubscribingLogEvents(sink, false, true, false, false, false, false, true, false, false, false, false, false);
                logger.Log(LogLevel.Error, LogCategory.Instrument, "pump failed");
                logger.Log(LogLevel.Warning, LogCategory.Instrument, "pump slow");
                logger.Log(LogLevel.Error, LogCategory.User, "login failed");
                Assert.Equal(new[] { "pump failed" }, sink.Entries.Select(entry => entry.Message));

                logging.ChangeSubscribingLogEvents(sink, false, true, true, false, false, false, false, true, false, false, false, false);
                logger.Log(LogLevel.Warning, LogCategory.User, "password expires");
                logger.Log(LogLevel.Error, LogCategory.Instrument, "valve failed");
                logging.StopSubscribingLogEvents(sink);
                logger.Log(LogLevel.Error, LogCategory.User, "account locked");
                Assert.Equal(new[] { "pump failed", "password expires" }, sink.Entries.Select(entry => entry.Message));
            }
        }
    

        [Fact]
        public void TroubleshootingFolder_TakesTheLogLinesOfTheDateRange_AndMovesTheChosenSystemTests()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                DateTime now = DateTime.Now;
                Directory.CreateDirectory(WelreviaApplicationSettings.LogFolderPath);
                File.WriteAllLines(
                    Path.Combine(WelreviaApplicationSettings.LogFolderPath, "Instrument logs - 20260101_000000.log"),
                    new[] { Line(now.AddDays(-2), "old line"), Line(now.AddMinutes(-1), "recent line"), "   its second line" });
                rig.Tests.SaveSystemTestLog(new SystemTest { DetectorTest = new DetectorTest() });
                rig.Tests.SaveSystemTestLog(new SystemTest { FilterCheck = new FilterCheck() });

                rig.Tests.CopyToTroubleshootFolder(now.AddHours(-1), now.AddHours(1), true, false, false, false, false, false, true, false, false, false, false, false, false);

                string folder = rig.Resolve<ISystemSettingsService>().GetDirectoryPath(Settings.Troubleshooting);
                string target = Path.Combine(folder, Welrevia.Instrument.Resources.Messages.TestService_TroubleShootSubFolder);
                string copied = File.ReadAllText(Path.Combine(target, "Instrument logs - 20260101_000000.log"));
                Assert.Contains("recent line", copied);
                Assert.Contains("its second line", copied);
                Assert.DoesNotContain("old line", copied);
                Assert.Single(Directory.GetFiles(target, "SystemTest *.xml"));
                Assert.Single(Directory.GetFiles(folder, "SystemTest *.xml"));
            }
        }

        private static string Line(DateTime time, string message)
        {
            return "[" + time.ToString("dd.MM.yyyy HH:mm:ss:fff", CultureInfo.InvariantCulture) + " +1:0:Instrument :Information ] " + message;
        }
    }
}
