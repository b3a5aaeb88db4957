/*
 * Lets a log sink subscribe to log events, filtered by severity level (critical to verbose) and by
 * log source (IVD, instrument, user, view, service, persistence, other).
 */
using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility.Logging;

namespace Welrevia.Infrastructure.Interfaces.Instrument
{
	public interface ILoggingService : IService
	{
		/// <summary>
		/// Start and Change take the same twelve booleans in the same order, five levels and then
		/// seven sources, so positional arguments must match exactly.
		/// </summary>
		void StartSubscribingLogEvents(IWelreviaLogSink logSink, bool criticalLevel, bool errorLevel, bool warningLevel, bool infoLevel, bool verboseLevel, bool ivdLog, bool instrumentLog, bool userLog, bool viewLog, bool serviceLog, bool persistenceLog, bool otherlog);

		void ChangeSubscribingLogEvents(IWelreviaLogSink logSink, bool criticalLevel, bool errorLevel, bool warningLevel, bool infoLevel, bool verboseLevel, bool ivdLog, bool instrumentLog, bool userLog, bool viewLog, bool serviceLog, bool persistenceLog, bool otherlog);

		void StopSubscribingLogEvents(IWelreviaLogSink logSink);
	}
}
