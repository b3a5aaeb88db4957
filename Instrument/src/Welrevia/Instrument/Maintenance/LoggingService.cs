/*
 * Exposes log-event subscription as a service. Callers pass a sink plus on/off flags for five
 * levels and seven categories. The flags are turned into lists and handed to the logger that the
 * base class supplies. Changing a subscription unregisters the sink and registers it again from
 * the new flags. The constructor checks the license before an instance can be used.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Utility.Logging;

namespace Welrevia.Instrument.Maintenance
{
    [LicenseProvider(typeof(iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w))]
    public class LoggingService : ServiceBase, ILoggingService
    {
        public LoggingService(IUnityContainer container)
            : base(container)
        {
            // Throws a LicenseException if no valid license is granted for this type, so no
            // instance is created without one.
            LicenseManager.Validate(typeof(LoggingService));
        }

        /// <summary>
        /// The ServiceCall tag lets Unity interception policies that match on this tag wrap the
        /// call.
        /// </summary>
        [Tag("ServiceCall")]
        public void StartSubscribingLogEvents(IWelreviaLogSink logSink, bool criticalLevel, bool errorLevel, bool warningLevel,
                                              bool infoLevel, bool verboseLevel, bool ivdLog, bool instrumentLog,
                                              bool userLog, bool viewLog, bool serviceLog, bool persistenceLog, bool otherlog)
        {
            // Example: critical and error true with the rest false gives [Critical, Error]. All
            // flags false gives an empty list, which is passed to the logger as is.
            List<LogLevel> logLevels = CreateLevelList(criticalLevel, errorLevel, warningLevel, infoLevel, verboseLevel);
            List<LogCategory> logCategories = CreateCategoryList(ivdLog, instrumentLog, userLog, viewLog, serviceLog, persistenceLog, otherlog);
            
            GetLogger().RegisterLogSink(logSink, logLevels, logCategories);
        }

        [Tag("ServiceCall")]
        public void ChangeSubscribingLogEvents(IWelreviaLogSink logSink, bool criticalLevel, bool errorLevel, bool warningLevel,
                                              bool infoLevel, bool verboseLevel, bool ivdLog, bool instrumentLog,
                                              bool userLog, bool viewLog, bool serviceLog, bool persistenceLog, bool otherlog)
        {

            // Removes the sink first, then takes the same path as a new subscription, so only the
            // flags given here are used to register it again.
            GetLogger().UnregisterLogSink(logSink);
            StartSubscribingLogEvents(logSink, criticalLevel, errorLevel, warningLevel, infoLevel, verboseLevel,
                                      ivdLog, instrumentLog, userLog, viewLog, serviceLog, persistenceLog, otherlog);
        }

        [Tag("ServiceCall")]
        public void StopSubscribingLogEvents(IWelreviaLogSink logSink)
        {
            GetLogger().UnregisterLogSink(logSink);
        }

        /// <summary>
        /// List order follows the parameter order, from Critical down to Verbose, with each true
        /// flag adding its level once.
        /// </summary>
        private List<LogLevel> CreateLevelList(bool critical, bool error, bool warning, bool info, bool verbose)
        {
            List<LogLevel> logLevels = new List<LogLevel>();

            if (critical)
                logLevels.Add(LogLevel.Critical);
            if (error)
                logLevels.Add(LogLevel.Error);
            if (warning)
                logLevels.Add(LogLevel.Warning);
            if (info)
                logLevels.Add(LogLevel.Information);
            if (verbose)
                logLevels.Add(LogLevel.Verbose);

            return logLevels;
        }

        /// <summary>
        /// Each true flag adds its category once, in parameter order; otherlog maps to Other.
        /// </summary>
        private List<LogCategory> CreateCategoryList(bool ivdLog, bool instrumentLog, bool userLog, bool viewLog,
                                                      bool serviceLog, bool persistenceLog, bool otherlog)
        {
            List<LogCategory> logCategories = new List<LogCategory>();

            if (ivdLog)
                logCategories.Add(LogCategory.Ivd);
            if (instrumentLog)
                logCategories.Add(LogCategory.Instrument);
            if (userLog)
                logCategories.Add(LogCategory.User);
            if (viewLog)
                logCategories.Add(LogCategory.View);
            if (serviceLog)
                logCategories.Add(LogCategory.Service);
            if (persistenceLog)
                logCategories.Add(LogCategory.Persistence);
            if (otherlog)
                logCategories.Add(LogCategory.Other);

            return logCategories;            
        }
    }
}
