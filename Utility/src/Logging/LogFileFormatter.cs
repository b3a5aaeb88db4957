namespace Welrevia.Utility.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Text;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection.CallHandlers.Logging;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Formats LogEntries for the LogFile Listener.
    /// </summary>
    [ConfigurationElementType(typeof(CustomFormatterData))]
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class LogFileFormatter : LogFormatter
    {
        /// <summary>
        /// The attributes provided by the configuration.
        /// </summary>
        private NameValueCollection _Attributes;

        /// <summary>
        /// Flag telling whether the current user name is to be included in the log.
        /// Used to exclude the current user name from the bug report for parsing reasons.
        /// Excludes the current user name by default.
        /// The exclusion property is a possible solution to avoid changing the bug
        /// report tool format and support old and new formats.
        /// </summary>
        private bool _IncludeCurrentUserName;

        /// <summary>
        /// The user name to log with the message.
        /// </summary>
        private string _CurrentUserName;

        /// <summary>
        /// Identify length of the longest category string in this enumeration.
        /// </summary>
        private static int _LengthLongestCategory;

        /// <summary>
        /// Identify length of the longest priority string in this enumeration.
        /// </summary>
        private static int _LengthLongestPriority;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogFileFormatter" /> class.
        /// </summary>
        /// <param name="attributes">
        /// Provided by reflection. No need to fill manually.
        /// </param>
        public LogFileFormatter(NameValueCollection attributes)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(LogFileFormatter));
            this._Attributes = attributes;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the current user name.
        /// </summary>
        /// <value>
        /// The user name.
        /// </value>
        public string CurrentUserName
        {
            get 
            { 
                return _CurrentUserName; 
            }
            set
            {
                _CurrentUserName = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag telling whether the current user name is
        /// to be included in the log.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include current user name]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeCurrentUserName
        {
            get 
            { 
                return _IncludeCurrentUserName; 
            }
            set
            {
                _IncludeCurrentUserName = value;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Format the logentries.
        /// </summary>
        /// <param name="log">
        /// LogEntry that needs to be formatted.
        /// </param>
        /// <returns>
        /// The message text.
        /// </returns>
        public override string Format(LogEntry log)
        {
            // check if log contains traceinformation. If so, then add parameters and return value
            string logText = log.Message;
            if (log is TraceLogEntry)
            {
                TraceLogEntry traceLE = (TraceLogEntry)log;
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat("{0} - {1} - {2}", logText, traceLE.TypeName, traceLE.MethodName);
                bool firstParam = true;
                foreach (KeyValuePair<string, object> parameterPair in log.ExtendedProperties)
                {
                    string value = "null";
                    if (parameterPair.Value != null)
                    {
                        value = parameterPair.Value.ToString();
                    }

                    if (!firstParam)
                    {
                        builder.Append(", ");
                    }

                    builder.AppendFormat("{0}=\"{1}\"", parameterPair.Key, value);
                    firstParam = false;
                }

                builder.Append(")");
                if (!String.IsNullOrEmpty(traceLE.ReturnValue))
                {
                    builder.Append(" Method returned\"");
                    builder.Append(traceLE.ReturnValue);
                    builder.Append("\"");
                }

                logText = builder.ToString();
            }

            // Get the offset of the local time zone. The message formatting framework only supports
            // local time zone for the logging via log.TimeStampString.
            DateTime logTime = log.TimeStamp.ToLocalTime();
            System.TimeSpan timeZoneOffset = TimeZoneInfo.Local.GetUtcOffset(logTime);
            string symbol = string.Empty;

            if (timeZoneOffset.Ticks >= 0)
            {
                symbol = "+";
            }

            string userName = string.Empty;
            if (IncludeCurrentUserName)
            {
                if (CurrentUserName != null)
                {
                    userName = StringFormatter.Format("({0})", CurrentUserName);
                }

                userName = userName.PadRight(20);
            }

            // Format was taken from the Microsoft Enterprise Library,
            // not much we can influence here without loosing the LibVersion infos.
            // The formatting makes it possible to parse the log with the test bug report tool.
            return StringFormatter.Format(
                "[{0} {1}{2}:{3}:{4}:{5}]{6} {7}",
                logTime.ToString("dd.MM.yyyy HH:mm:ss:fff", System.Globalization.CultureInfo.InvariantCulture),
                symbol,
                timeZoneOffset.Hours,
                timeZoneOffset.Minutes,
                log.CategoriesStrings[0].PadRight(LengthLongestCategory + 1),
                log.LoggedSeverity.PadRight(LengthLongestPriority + 1),
                userName,
                logText);
        }

        /// <summary>
        /// Checks if the line matches the log conventions.
        /// </summary>
        /// <param name="line">Line to check.</param>
        /// <param name="start">Minimum time for matches.</param>
        /// <param name="end">Maximum time for matches.</param>
        /// <returns>
        /// Matching result.
        /// </returns>
        public static LoglineMatch DoesLoglineMatch(string line, DateTime start, DateTime end)
        {
            string format = "dd.MM.yyyy HH:mm:ss:fff";
            LoglineMatch result = LoglineMatch.Unrecognized;

            if (!String.IsNullOrEmpty(line))
            {
                line = line.TrimStart('[');
                // the line has to be long enough to contain all the characters of the dateformat in it
                if (line.Length >= format.Length)
                {
                    string dateInLog = line.Substring(0, format.Length);
                    DateTime dateValue = DateTime.MinValue;

                    // we need to use TryParseExact because Parse may not exactly match the format (we might log lines we don't expect. For example)
                    if (DateTime.TryParseExact(dateInLog, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateValue))
                    {
                        if (dateValue >= start && dateValue <= end)
                        {
                            result = LoglineMatch.Match;
                        }
                        else
                        {
                            result = LoglineMatch.NoMatch;
                        }
                    }
                }
            }

            return result;
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Gets the retrieves length of the longest category string in this class.
        /// </summary>
        /// <value>
        /// Retrieves length of the longest category string in this class.
        /// </value>
        private static int LengthLongestCategory
        {
            get
            {
                if (LogFileFormatter._LengthLongestCategory == 0)
                {
                    foreach (string cat in Enum.GetNames(typeof(LogCategory)))
                    {
                        LogFileFormatter._LengthLongestCategory = Math.Max(LogFileFormatter._LengthLongestCategory, cat.Length);
                    }    
                }

                return LogFileFormatter._LengthLongestCategory;
            }
        }

        /// <summary>
        /// Gets the retrieve length of the longest priority string in this class.
        /// </summary>
        /// <value>
        /// Retrieve length of the longest priority string in this class.
        /// </value>
        private static int LengthLongestPriority
        {
            get
            {
                if (LogFileFormatter._LengthLongestPriority == 0)
                {
                    foreach (string prio in Enum.GetNames(typeof(LogCategory)))
                    {
                        LogFileFormatter._LengthLongestPriority = Math.Max(LogFileFormatter._LengthLongestPriority, prio.Length);
                    }
                }

                return LogFileFormatter._LengthLongestPriority;
            }
        }
        #endregion Properties
    }
}
