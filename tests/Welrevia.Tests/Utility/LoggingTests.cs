namespace Welrevia.Tests.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
    using Welrevia.Utility;
    using Welrevia.Utility.Logging;
    using Xunit;

    public class LoggingTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welrevia-logs-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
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
        public void Logger_WritesEachDestinationToItsFile_FilteredByLevel_AndFeedsItsSinks()
        {
            WelreviaApplicationSettings.LogFolderPath = this.folder;
            Sink sink = new Sink();
            using (EnterpriseLibraryLoggerAdapter logger = new EnterpriseLibraryLoggerAdapter())
            {
                logger.SetLogSetting(LogDestination.Instrument, true, true, LogLevel.Warning, LogLevel.Warning);
                logger.UpdateLogSettings();
                logger.RegisterLogSink(sink, new List<LogLevel> { LogLevel.Error }, new List<LogCategory> { LogCategory.Instrument });

                logger.Log(LogLevel.Information, LogCategory.Instrument, "too verbose");
                logger.Log(LogLevel.Error, LogCategory.Instrument, "pump {0} failed", 2);
                logger.Log(LogLevel.Error, LogCategory.User, "not for the sink");
                logger.Log(LogLevel.Information, LogCategory.General, "profile saved");
                logger.Shutdown();
            }

            string instrumentLog = File.ReadAllText(Directory.GetFiles(this.folder, "Instrument logs - *.log").Single());
            Assert.Contains("pump 2 failed", instrumentLog);
            Assert.DoesNotContain("too verbose", instrumentLog);
            Assert.Contains("pump 2 failed", File.ReadAllText(Directory.GetFiles(this.folder, "Main logs - *.log").Single()));
            Assert.Empty(Directory.GetFiles(this.folder, "User logs - *.log"));
            Assert.Contains("profile saved", File.ReadAllText(Directory.GetFiles(this.folder, "Main logs - *.log").Single()));
            Assert.Equal(new[] { "pump 2 failed" }, sink.Entries.Select(e => e.Message));
        }

        [Fact]
        public void LogFileFormatter_LineIsFoundAgainByItsTime()
        {
            LogFileFormatter formatter = new LogFileFormatter(new NameValueCollection());
            DateTime now = DateTime.Now;
            string line = formatter.Format(new LogEntry("message", "Instrument", 3, 0, System.Diagnostics.TraceEventType.Information, string.Empty, null));

            Assert.EndsWith("message", line);
            Assert.Equal(LoglineMatch.Match, LogFileFormatter.DoesLoglineMatch(line, now.AddSeconds(-5), now.AddSeconds(5)));
            Assert.Equal(LoglineMatch.NoMatch, LogFileFormatter.DoesLoglineMatch(line, now.AddHours(1), now.AddHours(2)));
            Assert.Equal(LoglineMatch.Unrecognized, LogFileFormatter.DoesLoglineMatch("   at Welrevia.Something()", now.AddHours(-1), now));
        }

        [Fact]
        public void RollingListener_RollsAtItsSizeAndKeepsItsArchives()
        {
            string file = Path.Combine(this.folder, "Roll.log");
            WelreviaRollingFlatFileTraceListener listener = new WelreviaRollingFlatFileTraceListener(file, string.Empty, string.Empty, null, 1, 1, "yyyyMMdd_HHmmss", RollFileExistsBehavior.Increment, RollInterval.None);
            listener.Enabled = true;
            string line = new string('x', 1000);
            for (int i = 0; i < 3200; i++)
            {
                listener.WriteLine(line);
            }

            Assert.True(new FileInfo(file).Length <= 1024 * 1024);
            Assert.Single(Directory.GetFiles(this.folder, "Roll.*.log"));
        }
    }
}
