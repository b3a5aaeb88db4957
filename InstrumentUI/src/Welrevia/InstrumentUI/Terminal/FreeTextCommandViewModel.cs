using System;
using System.ComponentModel;
using System.Globalization;
using Unity;
using Welrevia.InstrumentUI.Common;
using Welrevia.InstrumentUI.Licensing;
using Welrevia.InstrumentUI.Resources;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Instrument;

namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// View model for the free text command view. Implements <see cref="IFreeTextCommandViewModel"/> which 
    /// extends <see cref="ITerminalCommandViewModel"/>.
    /// </summary>
    [LicenseProvider(typeof(ComponentLicenseProvider))]
    public class FreeTextCommandViewModel : ViewModelBase, ITerminalCommandViewModel, IFreeTextCommandViewModel
    {
        #region Private fields
        private string _freeTextCmd;
        private IMaintenanceService _maintenanceService;
        private string _lastCommandSent;
        #endregion

        #region Public events
        public event EventHandler CommandEditingStarted;
        public event EventHandler CommandExecutionStarted;        
        #endregion
        
        /// <summary>
        /// Constructor.
        /// </summary>        
        /// <param name="view">The associated view.</param>
        /// <param name="container">The IUnityContainer.</param>
        public FreeTextCommandViewModel(IFreeTextCommandView view, IUnityContainer container)
            : base(container)
        {
            LicenseManager.Validate(typeof(FreeTextCommandViewModel));

            // Store reference to view using the default IViewModel and IView interface.
            view.ViewModel = this;
            View = view;

            // Set display name
            DisplayName = Labels.TerminalView_CmdType_DirectCommands;
        }

        #region Public properties
        /// <summary>
        /// Gets or sets FreeTextCmd.
        /// </summary>
        public string FreeTextCmd
        {
            get
            {
                return _freeTextCmd;
            }
            set
            {
                if (_freeTextCmd != value)
                {
                    _freeTextCmd = value;
                    OnPropertyChanged("FreeTextCmd");
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Gets MaintenanceService.
        /// </summary>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (_maintenanceService == null)
                {
                    _maintenanceService = Resolve<IMaintenanceService>();
                }
                return _maintenanceService;
            }
        }

        /// <summary>
        /// Gets LastCommandSent.
        /// </summary>
        public string LastCommandSent
        {
            get
            {
                return _lastCommandSent;
            }
            private set
            {
                if (_lastCommandSent != value)
                {
                    _lastCommandSent = value;
                    OnPropertyChanged("LastCommandSent");
                }
            }
        }

        /// <summary>
        /// Gets the flag indicating whether a command was populated.
        /// </summary>
        public bool IsCommandPopulated
        {
            get
            {
                return (!string.IsNullOrEmpty(FreeTextCmd));
            }
        }
        #endregion        

        /// <summary>
        /// Initialize.
        /// </summary>
        public void Initialize()
        {
        
        }

        /// <summary>
        /// This method is called when the visibility of the associated view has changed.
        /// </summary>
        protected override void OnIsViewVisibleChanged()
        {
            base.OnIsViewVisibleChanged();

            // Does the associated view become visible?
            if (IsViewVisible)
            {
                OnCommandEditingStarted();
            }
        }

        /// <summary>
        /// This method is called when a terminal session has started.
        /// </summary>
        protected override void OnSessionStarted()
        {
            // Reset
            _freeTextCmd = string.Empty;
            OnPropertyChanged("FreeTextCmd");
            LastCommandSent = string.Empty;
        }        
                
        /// <summary>
        /// Send command to instrument.
        /// </summary>
        public void SendCommand()
        {
            if (string.IsNullOrEmpty(FreeTextCmd))
            {
                return;
            }

            // Make first part of command upper case.
            var cmd = FreeTextCmd;
            cmd = cmd.TrimStart(new [] { ' ' });
            var index = cmd.IndexOf(' ');

            if (index > 0)
            {
                var firstWord = cmd.Substring(0, index);
                var rest = cmd.Substring(index);
                cmd = firstWord.ToUpper(CultureInfo.InvariantCulture) + rest;
            }
            else
            {
                cmd = cmd.ToUpper(CultureInfo.InvariantCulture);
            }

            // Save last command sent
            LastCommandSent = cmd;

            // Notify so busy indicator can be displayed
            OnCommandExecutionStarted();

            // Send it            
            MaintenanceService.ExecuteInstrumentCommand(cmd);
        }

        /// <summary>
        /// Send abort command to instrument. 
        /// </summary>
        public void SendAbort()
        {
            MaintenanceService.AbortExecution();
        }

        /// <summary>
        /// Raises the CommandEditingStarted event.
        /// </summary>
        private void OnCommandEditingStarted()
        {
            if (CommandEditingStarted != null)
            {
                CommandEditingStarted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises the CommandExecutionStarted event.
        /// </summary>
        private void OnCommandExecutionStarted()
        {
            if (CommandExecutionStarted != null)
            {
                CommandExecutionStarted(this, EventArgs.Empty);
            }
        }         
    }
}
