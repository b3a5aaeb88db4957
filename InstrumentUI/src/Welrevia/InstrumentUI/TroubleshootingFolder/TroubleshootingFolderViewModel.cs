/*
 * Runs a modal dialog in which the user picks a date range, troubleshooting test result types and
 * log destinations, then asks the resolved ITestService to copy the matching data into the
 * troubleshooting folder. ShowDialog sets default dates, builds two observable lists with one
 * unselected entry per enum value, and shows the view. After the view closes,
 * ExtractTroubleshootingData reads each entry's IsSelected into thirteen boolean flags. The dates
 * and flags are passed in a single call, and only when the dialog returns OK. The constructor
 * checks the license and links view and view model before any dialog can be shown.
 */
using System;
using System.Windows;
using Unity;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Logging;
using Welrevia.InstrumentUI.Resources;
using Welrevia.InstrumentUI.Licensing;
using System.ComponentModel;

namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    /// <summary>
    /// This class is the view model for the TroubleshootingFolderView.
    /// </summary>
    [LicenseProvider(typeof(ComponentLicenseProvider))]
    public class TroubleshootingFolderViewModel : ModalDialogViewModelBase, ITroubleshootingFolderViewModel
    {
        #region FIELDS
        /// <summary>
        /// Rows shown for the test result types. ShowDialog replaces this with a new list each
        /// time, so selections from an earlier showing are not kept.
        /// </summary>
        private WelreviaObservableList<TroubleshootingInfo> _troubleshootingInfo;
        private WelreviaObservableList<LogInfo> _logInfo;
        /// <summary>
        /// Start of the copy period; ShowDialog sets it to midnight of the previous day.
        /// </summary>
        private DateTime _startDate;
        /// <summary>
        /// End of the copy period. Only the EndDate setter assigns it, and the setter always adds
        /// 23:59:59 to the assigned value.
        /// </summary>
        private DateTime _endDate;
        /// <summary>
        /// These flags are filled only by ExtractTroubleshootingData, from the list selections
        /// after the dialog closes. They are the values handed to CopyToTroubleshootFolder.
        /// </summary>
        private bool _isMoveDetectorTest;
        private bool _isMoveFilterCheck;
        private bool _isMoveLeakageTest;
        private bool _isMoveMovementCheck;
        private bool _isCopyMainLog;
        private bool _isCopyIvdLog;
        private bool _isCopyInstrumentLog;
        private bool _isCopyUserLog;
        private bool _isCopyViewLog;
        private bool _isCopyServiceLog;
        private bool _isCopyPersistenceLog;
        private bool _isCopyErrorlog;
        private bool _isCopyOtherlog;
        #endregion FIELDS

        #region CONSTRUCTOR
        /// <summary>
        /// LicenseManager.Validate throws if no valid license is granted, so an unlicensed instance
        /// is never linked to the view.
        /// </summary>
        public TroubleshootingFolderViewModel(ITroubleshootingFolderView view, IUnityContainer container)
            : base(container)
        {
            //licence check
            LicenseManager.Validate(typeof(TroubleshootingFolderViewModel));
            // The link goes both ways: the view gets this view model, and the base class gets the
            // view that ShowView will display.
            view.ViewModel = this;
            base.View = view;
        }
        #endregion CONSTRUCTOR

        #region ITROUBLESHOOTINGFOLDERVIEWMODEL MEMBERS
        /// <summary>
        /// The private setter raises change notification only when a different list instance is
        /// assigned, which happens each time ShowDialog builds a fresh list.
        /// </summary>
        public WelreviaObservableList<TroubleshootingInfo> TroubleshootingInfoList
        {
            get { return _troubleshootingInfo; }
            private set
            {
                if (_troubleshootingInfo != value)
                {
                    _troubleshootingInfo = value;

                    OnPropertyChanged("TroubleshootingInfoList");
                }
            }
        }
        public WelreviaObservableList<LogInfo> LogInfoList
        {
            get { return _logInfo; }
            private set
            {
                if (_logInfo != value)
                {
                    _logInfo = value;

                    OnPropertyChanged("LogInfoList");
                }
            }
        }
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (value != _startDate)
                {
                    _startDate = value;

                    OnPropertyChanged("StartDate");
                }
            }
        }
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                // The check compares against the stored value, which already has 23:59:59 added.
                // So assigning the same midnight date again still passes the check and raises the
                // notification again.
                if (value != _endDate)
                {
                    // Example: assigning midnight of a day stores 23:59:59 of that day, so the
                    // range covers the whole day. A value that already has a time, such as 12:00,
                    // ends up at 11:59:59 on the next day.
                    _endDate = value.Add(new TimeSpan(23, 59, 59));

                    OnPropertyChanged("EndDate");
                }
            }
        }
        /// <summary>
        /// None of the flag setters raise change notification. Their values come from
        /// ExtractTroubleshootingData after the view has closed.
        /// </summary>
        public bool IsMoveDetectorTest
        {
            get { return _isMoveDetectorTest; }
            set { _isMoveDetectorTest = value; }
        }
        public bool IsMoveFilterCheck
        {
            get { return _isMoveFilterCheck; }
            set { _isMoveFilterCheck = value; }
        }
        public bool IsMoveLeakageTest
        {
            get { return _isMoveLeakageTest; }
            set { _isMoveLeakageTest = value; }
        }
        public bool IsMoveMovementCheck
        {
            get { return _isMoveMovementCheck; }
            set { _isMoveMovementCheck = value; }
        }
        public bool IsCopyMainLog
        {
            get { return _isCopyMainLog; }
            set { _isCopyMainLog = value; }
        }
        public bool IsCopyIvdLog
        {
            get { return _isCopyIvdLog; }
            set { _isCopyIvdLog = value; }
        }
        public bool IsCopyInstrumentLog
        {
            get { return _isCopyInstrumentLog; }
            set { _isCopyInstrumentLog = value; }
        }
        public bool IsCopyUserLog
        {
            get { return _isCopyUserLog; }
            set { _isCopyUserLog = value; }
        }
        public bool IsCopyViewLog
        {
            get { return _isCopyViewLog; }
            set { _isCopyViewLog = value; }
        }
        public bool IsCopyServiceLog
        {
            get { return _isCopyServiceLog; }
            set { _isCopyServiceLog = value; }
        }
        public bool IsCopyPersistenceLog
        {
            get { return _isCopyPersistenceLog; }
            set { _isCopyPersistenceLog = value; }
        }
        public bool IsCopyErrorlog
        {
            get { return _isCopyErrorlog; }
            set { _isCopyErrorlog = value; }
        }

        public bool IsCopyOtherlog
        {
            get { return _isCopyOtherlog; }
            set { _isCopyOtherlog = value; }
        }

        /// <summary>
        /// Both overrides return the base result unchanged, so the OK and Cancel commands are
        /// enabled exactly as the base class decides.
        /// </summary>
        protected override bool OnOkayCommandCanExecute(EmptyCommandArgument empty)
        {
            return base.OnOkayCommandCanExecute(empty);
        }

        protected override bool OnCancelCommandCanExecute(EmptyCommandArgument empty)
        {
            return base.OnCancelCommandCanExecute(empty);
        }

        /// <summary>
        /// Turns the selections in both lists into the flags. Every flag is reset to false first,
        /// so a type with no list entry, or with no matching case below, is reported as not
        /// selected.
        /// </summary>
        private void ExtractTroubleshootingData()
        {
            IsMoveDetectorTest = false;
            IsMoveFilterCheck = false;
            IsMoveLeakageTest = false;
            IsMoveMovementCheck = false;

            IsCopyMainLog = false;
            IsCopyIvdLog = false;
            IsCopyInstrumentLog = false;
            IsCopyUserLog = false;
            IsCopyViewLog = false;
            IsCopyServiceLog = false;
            IsCopyPersistenceLog = false;
            IsCopyErrorlog = false;
            IsCopyOtherlog = false;

            // If either list is null, nothing is read from either list and all flags stay false.
            if (TroubleshootingInfoList != null && LogInfoList != null)
            {
                // Each entry overwrites the flag for its type, so if a type appeared twice, the
                // last entry's IsSelected would win.
                foreach (var troubleshootingInfo in TroubleshootingInfoList)
                {
                    switch (troubleshootingInfo.TroubleshootingInfoType)
                    {
                        case TroubleshootingTestType.DetectorTestResult:
                            IsMoveDetectorTest = troubleshootingInfo.IsSelected;
                            break;
                        case TroubleshootingTestType.FilterTestResult:
                            IsMoveFilterCheck = troubleshootingInfo.IsSelected;
                            break;
                        case TroubleshootingTestType.LeakageTestResult:
                            IsMoveLeakageTest = troubleshootingInfo.IsSelected;
                            break;
                        case TroubleshootingTestType.SensorAndMovementTestResult:
                            IsMoveMovementCheck = troubleshootingInfo.IsSelected;
                            break;
                    }
                }

                // Applies the same mapping to log destinations; each case sets one of the nine
                // copy flags.
                foreach (var logInfo in LogInfoList)
                {
                    switch (logInfo.LoggingInfoType)
                    {
                        case LogDestination.Error:
                            IsCopyErrorlog = logInfo.IsSelected;
                            break;
                        case LogDestination.Instrument:
                            IsCopyInstrumentLog = logInfo.IsSelected;
                            break;
                        case LogDestination.Ivd:
                            IsCopyIvdLog = logInfo.IsSelected;
                            break;
                        case LogDestination.Main:
                            IsCopyMainLog = logInfo.IsSelected;
                            break;
                        case LogDestination.Other:
                            IsCopyOtherlog = logInfo.IsSelected;
                            break;
                        case LogDestination.Persistence:
                            IsCopyPersistenceLog = logInfo.IsSelected;
                            break;
                        case LogDestination.Service:
                            IsCopyServiceLog = logInfo.IsSelected;
                            break;
                        case LogDestination.User:
                            IsCopyUserLog = logInfo.IsSelected;
                            break;
                        case LogDestination.View:
                            IsCopyViewLog = logInfo.IsSelected;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the dates and both lists before calling ShowView, so no selection from an
        /// earlier call carries over.
        /// </summary>
        public MessageBoxResult ShowDialog()
        {
            //set the windows title
            DisplayName = InstrumentUI.Resources.Labels.TroubleshootingFolder_lblHeader;

            //Log property default initialized
            StartDate = DateTime.Today.AddDays(-1);
            // The EndDate setter turns this into 23:59:59 today. The default period therefore runs
            // from midnight yesterday to the end of today, two full days.
            EndDate = DateTime.Today;

            TroubleshootingInfoList = new WelreviaObservableList<TroubleshootingInfo>(new System.Collections.Generic.List<TroubleshootingInfo>());
            // Adds one unselected entry per value defined in TroubleshootingTestType, in the order
            // Enum.GetValues returns, which is sorted by underlying value.
            foreach (TroubleshootingTestType troubleShootingType in Enum.GetValues(typeof(TroubleshootingTestType)))
            {
                TroubleshootingInfoList.Add(new TroubleshootingInfo
                {
                    IsSelected = false,
                    TroubleshootingInfoType = troubleShootingType
                });
            }

            LogInfoList = new WelreviaObservableList<LogInfo>(new System.Collections.Generic.List<LogInfo>());
            // Builds the log rows the same way, one unselected entry per LogDestination value.
            foreach (LogDestination logItem in Enum.GetValues(typeof(LogDestination)))
            {
                LogInfoList.Add(new LogInfo
                {
                    IsSelected = false,
                    LoggingInfoType = logItem
                });
            }

            // Both lists must be filled before this call so the view has rows to show. Their
            // selections are read only after it returns.
            MessageBoxResult result = base.ShowView();

            // Runs for every result, including Cancel, so the flags reflect the final selections
            // even when nothing is copied.
            ExtractTroubleshootingData();

            // Only OK triggers the copy; any other result returns without calling the service.
            if (result == MessageBoxResult.OK)
            {
                // copy the chosen results and logs of the period
                Resolve<ITestService>().CopyToTroubleshootFolder(StartDate, EndDate, IsMoveDetectorTest, IsMoveFilterCheck, IsMoveLeakageTest, IsMoveMovementCheck,
                    IsCopyMainLog, IsCopyIvdLog, IsCopyInstrumentLog, IsCopyUserLog, IsCopyViewLog, IsCopyServiceLog, IsCopyPersistenceLog, IsCopyErrorlog, IsCopyOtherlog);
            }

            // The view's result is returned to the caller as is, whether or not a copy was
            // requested.
            return result;
        }
        #endregion ITROUBLESHOOTINGFOLDERVIEWMODEL MEMBERS
    }
}
