namespace Welrevia.Tests.InstrumentUI
{
    using System.Collections.Generic;
    using System.Linq;
    using Welrevia.InstrumentUI.Logging;
    using Welrevia.Utility.Logging;
    using Xunit;

    public class LoggingTests
    {
        [Fact]
        public void LoggingTab_ReceivesTheLinesOfTheChosenLevelsAndCategories_WhileItIsShown()
        {
            using (InstrumentUIRig rig = new InstrumentUIRig())
            {
                LoggingViewModel logging = (LoggingViewModel)rig.Resolve<ILoggingViewModel>();
                logging.Initialize();
                List<string> lines = new List<string>();
                logging.PropertyChanged += (sender, e) => lines.Add(e.PropertyName == "LastLogMessageReceived" ? logging.LastLogMessageReceived : null);
                IWelreviaLoggerFacade logger = rig.Resolve<IWelreviaLoggerFacade>();

                logger.Log(LogLevel.Warning, LogCategory.Instrument, "tab hidden");
                logging.IsActive = true;
                logging.IsInfoLevel = false;
                logging.IsUserLog = false;
                logger.Log(LogLevel.Information, LogCategory.Instrument, "pump ok");
                logger.Log(LogLevel.Error, LogCategory.User, "login failed");
                logger.Log(LogLevel.Warning, LogCategory.Instrument, "pump slow");
                rig.Instrument.WaitUntil(() => lines.Any(line => line != null && line.Contains("pump slow")));

                logging.IsUserLog = true;
                logger.Log(LogLevel.Error, LogCategory.User, "account locked");
                rig.Instrument.WaitUntil(() => lines.Any(line => line != null && line.Contains("account locked")));
                logging.IsActive = false;
                logger.Log(LogLevel.Error, LogCategory.User, "tab left");
                rig.Instrument.Pump(200);

                List<string> received = lines.Where(line => line != null).ToList();
                Assert.Contains(received, line => line.EndsWith(" Warning Instrument: pump slow\n"));
                Assert.Contains(received, line => line.EndsWith(" Error User: account locked\n"));
                Assert.DoesNotContain(received, line => line.Contains("pump ok") || line.Contains("login failed") || line.Contains("tab hidden") || line.Contains("tab left"));
            }
        }
    }
}
