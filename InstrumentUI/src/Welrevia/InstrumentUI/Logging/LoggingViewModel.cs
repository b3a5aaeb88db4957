namespace Welrevia.InstrumentUI.Logging
{
    using System;
    using System.Globalization;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Constants;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.InstrumentUI.Resources;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility.Logging;
    using Welrevia.Utility.Wrappers;

    /// <summary>
    /// The view model of the logging tab: a log sink that receives the log lines of the levels and categories the
    /// user chooses while the tab is shown, and hands each on to the view as <see cref="LastLogMessageReceived"/>.
    /// </summary>
    public class LoggingViewModel : ViewModelBase, ILoggingViewModel, IWelreviaLogSink
    {
        #region fields

        private ILoggingService loggingService;
        private IWelreviaDispatcher dispatcher;
        private bool isSubscribed;
        private bool isActive;
        private bool isEnabled = true;
        private string lastLogMessageReceived;

        private bool isCriticalLevel = true;
        private bool isErrorLevel = true;
        private bool isWarningLevel = true;
        private bool isInfoLevel = true;
        private bool isVerboseLevel;
        private bool isIvdLog = true;
        private bool isInstrumentLog = true;
        private bool isUserLog = true;
        private bool isViewLog = true;
        private bool isServiceLog = true;
        private bool isPersistenceLog = true;
        private bool isOtherLog = true;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public LoggingViewModel(ILoggingView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;

            this.DisplayName = Labels.InstrumentEnvironmentTab_Logging;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the last log line received; an empty string clears the view.
        /// </summary>
        public string LastLogMessageReceived
        {
            get { return this.lastLogMessageReceived; }

            private set
            {
                this.lastLogMessageReceived = value;
                this.OnPropertyChanged("LastLogMessageReceived");
            }
        }

        /// <summary>Gets or sets a value indicating whether critical lines are shown.</summary>
        public bool IsCriticalLevel
        {
            get { return this.isCriticalLevel; }
            set { this.SetFilter(ref this.isCriticalLevel, value, "IsCriticalLevel"); }
        }

        /// <summary>Gets or sets a value indicating whether error lines are shown.</summary>
        public bool IsErrorLevel
        {
            get { return this.isErrorLevel; }
            set { this.SetFilter(ref this.isErrorLevel, value, "IsErrorLevel"); }
        }

        /// <summary>Gets or sets a value indicating whether warning lines are shown.</summary>
        public bool IsWarningLevel
        {
            get { return this.isWarningLevel; }
            set { this.SetFilter(ref this.isWarningLevel, value, "IsWarningLevel"); }
        }

        /// <summary>Gets or sets a value indicating whether information lines are shown.</summary>
        public bool IsInfoLevel
        {
            get { return this.isInfoLevel; }
            set { this.SetFilter(ref this.isInfoLevel, value, "IsInfoLevel"); }
        }

        /// <summary>Gets or sets a value indicating whether trace (verbose) lines are shown.</summary>
        public bool IsVerboseLevel
        {
            get { return this.isVerboseLevel; }
            set { this.SetFilter(ref this.isVerboseLevel, value, "IsVerboseLevel"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the IVD category are shown.</summary>
        public bool IsIvdLog
        {
            get { return this.isIvdLog; }
            set { this.SetFilter(ref this.isIvdLog, value, "IsIvdLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the instrument category are shown.</summary>
        public bool IsInstrumentLog
        {
            get { return this.isInstrumentLog; }
            set { this.SetFilter(ref this.isInstrumentLog, value, "IsInstrumentLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the user category are shown.</summary>
        public bool IsUserLog
        {
            get { return this.isUserLog; }
            set { this.SetFilter(ref this.isUserLog, value, "IsUserLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the view category are shown.</summary>
        public bool IsViewLog
        {
            get { return this.isViewLog; }
            set { this.SetFilter(ref this.isViewLog, value, "IsViewLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the service category are shown.</summary>
        public bool IsServiceLog
        {
            get { return this.isServiceLog; }
            set { this.SetFilter(ref this.isServiceLog, value, "IsServiceLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the persistence category are shown.</summary>
        public bool IsPersistenceLog
        {
            get { return this.isPersistenceLog; }
            set { this.SetFilter(ref this.isPersistenceLog, value, "IsPersistenceLog"); }
        }

        /// <summary>Gets or sets a value indicating whether lines of the other categories are shown.</summary>
        public bool IsOtherLog
        {
            get { return this.isOtherLog; }
            set { this.SetFilter(ref this.isOtherLog, value, "IsOtherLog"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab is the one shown; only then are log lines received.
        /// </summary>
        public bool IsActive
        {
            get { return this.isActive; }

            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                    this.UpdateSubscription();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tab accepts input.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }

            set
            {
                if (this.isEnabled != value)
                {
                    this.isEnabled = value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user may use the logging view.
        /// </summary>
        public bool HasPermission
        {
            get { return this.Resolve<ISessionController>().HasBinaryPermission(PermissionObject.CanUseLoggingView); }
        }

        /// <summary>
        /// Gets the name of the region the view of the tab is shown in.
        /// </summary>
        public string ViewRegionName
        {
            get { return Constants.InstrumentTabRegionName; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Resolves the logging service and the dispatcher of the view.
        /// </summary>
        public void Initialize()
        {
            this.loggingService = this.Resolve<ILoggingService>();
            this.dispatcher = this.Resolve<IWelreviaDispatcher>();
        }

        /// <summary>
        /// Receives a log line (on any thread) and hands it on to the view on its thread.
        /// </summary>
        /// <param name="entry">The log entry.</param>
        public void LogMessage(WelreviaLogEntry entry)
        {
            string line = string.Format(
                CultureInfo.InvariantCulture,
                "{0:HH:mm:ss.fff} {1} {2}: {3}\n",
                entry.Timestamp,
                entry.Level,
                entry.Category,
                entry.Message);

            this.dispatcher.BeginInvoke(new Action<string>(this.ShowLine), line);
        }

        /// <summary>
        /// Returns the type of the view of this tab.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(LoggingView);
        }

        /// <summary>
        /// Clears the view when a new session starts.
        /// </summary>
        protected override void OnSessionStarted()
        {
            base.OnSessionStarted();
            this.LastLogMessageReceived = string.Empty;
        }

        /// <summary>
        /// Stops receiving log lines.
        /// </summary>
        protected override void OnDisposeManagedResources()
        {
            if (this.isSubscribed)
            {
                this.loggingService.StopSubscribingLogEvents(this);
                this.isSubscribed = false;
            }

            base.OnDisposeManagedResources();
        }

        private void ShowLine(string line)
        {
            this.LastLogMessageReceived = line;
        }

        private void SetFilter(ref bool field, bool value, string propertyName)
        {
            if (field == value)
            {
                return;
            }

            field = value;
            this.OnPropertyChanged(propertyName);

            if (this.isSubscribed)
            {
                this.loggingService.ChangeSubscribingLogEvents(this, this.isCriticalLevel, this.isErrorLevel, this.isWarningLevel, this.isInfoLevel, this.isVerboseLevel, this.isIvdLog, this.isInstrumentLog, this.isUserLog, this.isViewLog, this.isServiceLog, this.isPersistenceLog, this.isOtherLog);
            }
        }

        private void UpdateSubscription()
        {
            if (this.isActive && !this.isSubscribed)
            {
                this.loggingService.StartSubscribingLogEvents(this, this.isCriticalLevel, this.isErrorLevel, this.isWarningLevel, this.isInfoLevel, this.isVerboseLevel, this.isIvdLog, this.isInstrumentLog, this.isUserLog, this.isViewLog, this.isServiceLog, this.isPersistenceLog, this.isOtherLog);
                this.isSubscribed = true;
            }
            else if (!this.isActive && this.isSubscribed)
            {
                this.loggingService.StopSubscribingLogEvents(this);
                this.isSubscribed = false;
            }
        }

        #endregion
    }
}
