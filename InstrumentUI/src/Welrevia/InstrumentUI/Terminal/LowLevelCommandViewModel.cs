#region Using Directives

using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.Instrument;
using Welrevia.InstrumentUI.Resources;
using Welrevia.ObjectModel.Utilities;
using Welrevia.Utility.Collections;
using Unity;
using Welrevia.ObjectModel.Utilities.TestExceptions;
using Welrevia.Utility.Exceptions;
using System;
using Welrevia.Utility.Logging;

#endregion

namespace Welrevia.InstrumentUI.Terminal
{
    /// <summary>
    /// The view model to be used for executing Low Level commands on Instrument.
    /// </summary>
    [HasSelfValidation]
    public class LowLevelCommandViewModel : ViewModelBase, ITerminalCommandViewModel, ILowLevelCommandViewModel
    {
        #region Instance Declarations

        private WelreviaObservableList<FirmwareCommand> firmwareCommandsList;
        private FirmwareCommand currentlySelectedCommand;
        private List<string> cmdParams;

        private IMaintenanceService maintenanceService;
        private string lastCommandSent;
        private string helpText;

        private EventHandler commandEditingStarted;
        private EventHandler commandExecutionStarted;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LowLevelCommandViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The unity container.</param>
        public LowLevelCommandViewModel(ILowLevelCommandView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
            this.DisplayName = this.DisplayName = Labels.TerminalView_CmdType_LowLevelCommands;
        }

        #endregion

        #region ITerminalCommandViewModel Members

        /// <summary>
        /// Occurs when [command editing started].
        /// </summary>
        public event EventHandler CommandEditingStarted
        {
            add
            {
                EventHandler expected;
                EventHandler current = this.commandEditingStarted;
                do
                {
                    expected = current;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.commandEditingStarted, newHandler, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler expected;
                EventHandler current = this.commandEditingStarted;
                do
                {
                    expected = current;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.commandEditingStarted, newHandler, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Occurs when [command execution started].
        /// </summary>
        public event EventHandler CommandExecutionStarted
        {
            add
            {
                EventHandler expected;
                EventHandler current = this.commandExecutionStarted;
                do
                {
                    expected = current;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.commandExecutionStarted, newHandler, expected);
                }
                while (current != expected);
            }
            remove
            {
                EventHandler expected;
                EventHandler current = this.commandExecutionStarted;
                do
                {
                    expected = current;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.commandExecutionStarted, newHandler, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Gets the maintenance service.
        /// </summary>
        /// <value>The maintenance service.</value>
        private IMaintenanceService MaintenanceService
        {
            get
            {
                if (this.maintenanceService == null)
                    this.maintenanceService = this.Resolve<IMaintenanceService>();

                return this.maintenanceService;
            }
        }
        #endregion

        #region ILowLevelCommandViewModel Members

        /// <summary>
        /// Gets the the list of firmware commands.
        /// </summary>
        /// <value>
        /// The firmware commands list.
        /// </value>
        public WelreviaObservableList<FirmwareCommand> FirmwareCommandsList
        {
            get { return this.firmwareCommandsList; }
            private set
            {
                if (this.firmwareCommandsList != value)
                {
                    this.firmwareCommandsList = value;
                    this.CurrentlySelectedCommand = null; //Dont highlight any command
                    OnPropertyChanged("FirmwareCommandsList");
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently selected firmware command.
        /// </summary>
        /// <value>
        /// The currently selected command.
        /// </value>
        public FirmwareCommand CurrentlySelectedCommand
        {
            get { return this.currentlySelectedCommand; }
            set
            {
                if (!TestExecutionModule.Instance.IsTestExecutionEnabled)
                {
                    if (this.currentlySelectedCommand != value)
                    {
                        this.currentlySelectedCommand = value;
                        if (this.currentlySelectedCommand != null)
                        {
                            while (this.cmdParams.Count < Math.Max(this.currentlySelectedCommand.ParamCount, this.currentlySelectedCommand.FirmwareCommandDataList.Count))
                                this.cmdParams.Add(string.Empty);
                            for (int i = 0; i < this.currentlySelectedCommand.ParamCount; i++)
                                this.cmdParams[i] = string.Empty;

                            this.HelpText = this.currentlySelectedCommand.Comment;
                        }
                        else                            
                            this.HelpText = null;                        

                        OnPropertyChanged("CurrentlySelectedCommand");
                        OnPropertyChanged("IsCmdParam1Required");
                        OnPropertyChanged("IsCmdParam2Required");
                        OnPropertyChanged("IsCmdParam3Required");
                        OnPropertyChanged("CmdParam1");
                        OnPropertyChanged("CmdParam2");
                        OnPropertyChanged("CmdParam3");
                        OnCommandEditingStarted();
                    }
                }     
            }
        }
        

        /// <summary>
        /// Gets or sets the help text.
        /// </summary>
        /// <value>The help text.</value>
        public string HelpText       
        {
            get { return this.helpText; }
            set
            {
                if (this.helpText != value)
                {
                    this.helpText = value;
                    OnPropertyChanged("HelpText");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command param1.
        /// </summary>
        /// <value>
        /// The command param1.
        /// </value>
        public string CmdParam1
        {
            get { return this.cmdParams[0]; }
            set
            {
                if (this.cmdParams[0] != value)
                {
                    this.cmdParams[0] = value;
                    OnPropertyChanged("CmdParam1");
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Gets or sets the command param2.
        /// </summary>
        /// <value>
        /// The command param2.
        /// </value>
        public string CmdParam2
        {
            get { return this.cmdParams[1]; }
            set
            {
                if (this.cmdParams[1] != value)
                {
                    this.cmdParams[1] = value;
                    OnPropertyChanged("CmdParam2");
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Gets or sets the command param3.
        /// </summary>
        /// <value>
        /// The command param3.
        /// </value>
        public string CmdParam3
        {
            get { return this.cmdParams[2]; }
            set
            {
                if (this.cmdParams[2] != value)
                {
                    this.cmdParams[2] = value;
                    OnPropertyChanged("CmdParam3");
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsCmdSelected is required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is IsCmdSelected required; otherwise, <c>false</c>.
        /// </value>
        public bool IsCmdParam1Required
        {
            get
            {
                if (this.currentlySelectedCommand != null)
                    return (this.CurrentlySelectedCommand.ParamCount >= 1);

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsCmdParam2Required is required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is IsCmdParam2Required required; otherwise, <c>false</c>.
        /// </value>
        public bool IsCmdParam2Required
        {
            get
            {
                if (this.currentlySelectedCommand != null)
                    return (this.CurrentlySelectedCommand.ParamCount >= 2);

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsCmdParam3Required is required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is IsCmdParam3Required required; otherwise, <c>false</c>.
        /// </value>
        public bool IsCmdParam3Required
        {
            get
            {
                if (this.currentlySelectedCommand != null)
                    return (this.CurrentlySelectedCommand.ParamCount >= 3);

                return false;
            }
        }

        /// <summary>
        /// Gets the last command sent.
        /// </summary>
        /// <value>
        /// The last command sent.
        /// </value>
        public string LastCommandSent
        {
            get { return this.lastCommandSent; }
            private set
            {
                if (this.lastCommandSent != value)
                {
                    this.lastCommandSent = value;
                    OnPropertyChanged("LastCommandSent");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is command populated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is command populated; otherwise, <c>false</c>.
        /// </value>
        public bool IsCommandPopulated
        {
            get
            {
                if (this.CurrentlySelectedCommand == null)
                    return false;

                return this.IsValid();
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            this.cmdParams = new List<string>();
            this.cmdParams.Add(string.Empty);
            this.cmdParams.Add(string.Empty);
            this.cmdParams.Add(string.Empty);
        }
        #endregion

        #region ViewModelBase Members

        /// <summary>
        /// Called when [is view visible changed].
        /// Executed only if the IViewAware.IsViewVisible is set to true.
        /// </summary>
        protected override void OnIsViewVisibleChanged()
        {
            base.OnIsViewVisibleChanged();

            if (this.IsViewVisible)
            {
                //Check if the command list is loaded.
                if (this.FirmwareCommandsList == null)
                {
                    //Populate the command list
                    this.FirmwareCommandsList = this.MaintenanceService.GetInstrumentCommandNames();
                }
                else
                {
                    OnCommandEditingStarted();
                }
            }
        }

        /// <summary>
        /// Determines if validation is Active
        /// </summary>        
        /// <returns>bool</returns>
        protected override bool IsValidationActive()
        {
                return true;
        }

        /// <summary>
        /// Called when when a new instrument connection is initiated.
        /// </summary>
        protected override void OnSessionStarted()
        {
            this.LastCommandSent = null;
            this.CurrentlySelectedCommand = null;
        }

        /// <summary>
        /// This method is called by the Validation framework. This method is added to validate the
        /// Command parameters against the data types that we expect.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        [SelfValidation]
        public void ValidateViewModel(ValidationResults validationResults)
        {
            if (TestExecutionModule.Instance.IsTestExecutionEnabled)
                return;

            int paramCount;
            int currentParamNum;
            string paramName;
            int intValue;
            float floatValue;

            if (this.currentlySelectedCommand != null)
            {
                paramCount = this.currentlySelectedCommand.ParamCount;

                if (paramCount > 0)
                {
                    currentParamNum = 0;

                    foreach (FirmwareCommandData parameterData in this.currentlySelectedCommand.FirmwareCommandDataList)
                    {
                        currentParamNum += 1;

                        paramName = "CmdParam" + currentParamNum.ToString();

                        if (!string.IsNullOrEmpty(this.cmdParams[currentParamNum - 1]))
                        {
                            switch (parameterData.DataType)
                            {
                                case DataType.INT:

                                    if(!int.TryParse(this.cmdParams[currentParamNum - 1], out intValue))
                                    {
                                        validationResults.AddResult(new ValidationResult(Messages.LowLevelCommandView_IncorrectIntValue, 
                                            this, paramName, string.Empty, null));
                                    }
                                    break;
                                        
                                case DataType.FLOAT:

                                    if (!float.TryParse(this.cmdParams[currentParamNum - 1], out floatValue))
                                    {
                                        validationResults.AddResult(new ValidationResult(Messages.LowLevelCommandView_IncorrectFloatValue, 
                                        this, paramName, string.Empty, null));
                                    }

                                    break;
                            }
                        }
                        else
                        {
                            if (parameterData.Necessity == Necessity.Required)
                            {
                                validationResults.AddResult(new ValidationResult(Messages.LowLevelCommandView_RequiredParameter, 
                                    this, paramName, string.Empty, null));
                            }
                        }
                    }
                }
            }
        }
                

        /// <summary>
        /// Called when command editing has been started..
        /// </summary>
        private void OnCommandEditingStarted()
        {
            if (this.commandEditingStarted != null)
                this.commandEditingStarted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when the command execution has been started.
        /// </summary>
        private void OnCommandExecutionStarted()
        {
            if (this.commandExecutionStarted != null)
                this.commandExecutionStarted(this, EventArgs.Empty);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends command to the instrument.
        /// </summary>
        public void SendCommand()
        {
            if (TestExecutionModule.Instance.IsTestExecutionEnabled)
                return;

            List<string> paramList = new List<string>();

            // Need to construct the command that was sent. This should show the expanded
            // command in the textbox.
            StringBuilder sbCmdSent = new StringBuilder();
            sbCmdSent.Append(this.currentlySelectedCommand.Command);

            for (int i = 0; i < this.currentlySelectedCommand.ParamCount; i++)
            {
                if (!string.IsNullOrEmpty(this.cmdParams[i]))
                {
                    paramList.Add(this.cmdParams[i]);
                    sbCmdSent.Append(" "); // Space in-between parameters.
                    sbCmdSent.Append(this.cmdParams[i]);
                }
            }

            this.LastCommandSent = sbCmdSent.ToString();
            this.OnCommandExecutionStarted();

            //Sending the command.
            this.MaintenanceService.ExecuteFirmwareCommand(this.currentlySelectedCommand, paramList);
        }

        /// <summary>
        /// Sends abort command to the instrument.
        /// </summary>
        public void SendAbort()
        {
            this.MaintenanceService.AbortExecution();
        }
        #endregion
    }
}
