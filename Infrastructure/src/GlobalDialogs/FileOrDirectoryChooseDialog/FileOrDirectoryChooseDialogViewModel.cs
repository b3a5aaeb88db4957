using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using Unity;
using System.Windows.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.Infrastructure.Resources;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Persistence;

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    /// <summary>
    /// FileOrDirectorychoose view-model
    /// </summary>
    public class FileOrDirectoryChooseDialogViewModel : ModalDialogViewModelBase, IFileOrDirectoryChooseDialog
    {
        #region Member variables

        /// <summary>
        /// Member variable for directory filter text
        /// </summary>
        private readonly string _directoryFilterText;
        /// <summary>
        /// Member variable for strings that indicate standard text
        /// </summary>
        private readonly string _okButtonText;

        /// <summary>
        /// Member variable for string that indicates the operation of the dialog
        /// </summary>
        private readonly string _defaultDialogTitle;

        /// <summary>
        /// Member variables for listing directories and files with type and location
        /// </summary>
        private int _indexOfSelectedItemOfLookInList;
        private string _selectedItemTypeFilter;
        private bool _isLookInFolderSelected;
        private bool _isDirSelected;
        private bool _isFileSelected;
        private string _importFolderButtonText;
        private string _importFileButtonText;

        /// <summary>
        /// Member variable for object that controlls file and directory access
        /// </summary>
        private IFileOrDirectoryChooseAccessor _fileOrDirectoryAccessor;

        /// <summary>
        /// Member variables for lists of directories and files
        /// </summary>
        private WelreviaObservableList<ItemInfo> _itemInfos;
        private WelreviaObservableList<ComboBoxItem> _wheretoLookInList;
        private ItemInfo _selectedItemInfo;
        private List<ItemInfo> _selectedItemInfos;
        private List<string> _itemTypes;

        /// <summary>
        /// Member variables for commands of the model
        /// </summary>
        private WelreviaParameterCommand<string> _itemDoubleClickedCommand;
        private WelreviaCommand _goUpFolderButtonClickedCommand;
        private WelreviaCommand _newFolderButtonClickedCommand;
        private WelreviaCommand _okButtonClickedCommand;

        /// <summary>
        /// Member variables relevant for the export dialog
        /// </summary>
        private string _option1label;
        private string _option2label;
        private ICommand _itemDoubleClickedCommandObject;
        private ICommand _goUpFolderButtonClickedCommandObject;
        private ICommand _newFolderButtonClickedCommandObject;
        private ICommand _okButtonClickedCommandObject;
        private bool _isInExportMode;
        private System.Windows.Controls.DataGridSelectionMode _selectionMode;
        private DirectoryFilterChoice _directoryFilterChoice;
        private string _buttonText;
        private IErrorDialog _errorDialog;
        private ISaveAsDialog _saveAsDialog;
        private bool _showOption1CheckBox;
        private bool _showOption2CheckBox;
        private FileNameContext _nameContext;
        private AdditionalCommandValidation<FileNameContext> _additionalValidation;
        private string _selection1Text;
        private string _selection2Text;
        private string _selection3Text;
        private bool _isSelection3Visible;
        private bool _selection1Selected;
        private bool _selection2Selected;
        private bool _selection3Selected;
        private string _pathToItemToImport;
        private List<string> _pathsToItemToImport;
        private WelreviaObservableList<string> _updatedWheretoLookInList;
        private string _dialogTitle;
        private bool _multipleFilesImport;
        private System.Windows.Controls.DataGridSelectionMode _fileDataSelectionMode;
        private System.Windows.Controls.DataGridSelectionMode _folderDataSelectionMode;
        private string _selection1Filter;
        private string _selection2Filter;
        private string _comboFilter;
        private TypeOfItemInReturnPath _typeOfItemInReturnPath;

        #endregion

        #region Member getter and setter

        /// <summary>
        /// Gets the error dialog, resolved on first use
        /// </summary>
        private IErrorDialog ErrorDialog
        {
            get
            {
                if (_errorDialog == null)
                {
                    _errorDialog = Resolve<IErrorDialog>();
                }
                return _errorDialog;
            }
        }

        /// <summary>
        /// Gets the save as dialog, resolved on first use
        /// </summary>
        private ISaveAsDialog SaveAsDialog
        {
            get
            {
                if (_saveAsDialog == null)
                {
                    _saveAsDialog = Resolve<ISaveAsDialog>();
                }
                return _saveAsDialog;
            }
        }

        public string Selection1Text
        {
            get { return _selection1Text; }
            set
            {
                if (_selection1Text == value) return;
                _selection1Text = value;
                OnPropertyChanged(() => Selection1Text);
            }
        }

        public string Selection2Text
        {
            get { return _selection2Text; }
            set
            {
                if (_selection2Text == value) return;
                _selection2Text = value;
                OnPropertyChanged(() => Selection2Text);
            }
        }

        public string Selection3Text
        {
            get { return _selection3Text; }
            set
            {
                if (_selection3Text == value) return;
                _selection3Text = value;
                OnPropertyChanged(() => Selection3Text);
            }
        }

        public bool IsSelection3Visible
        {
            get { return _isSelection3Visible; }
            set
            {
                if (_isSelection3Visible == value) return;
                _isSelection3Visible = value;
                OnPropertyChanged(() => IsSelection3Visible);
            }
        }


        public bool Selection1Selected
        {
            get { return _selection1Selected; }
            set
            {
                if (_selection1Selected == value) return;
                _selection1Selected = value;
                if (value)
                {
                    _isFileSelected = true;
                    _isLookInFolderSelected = false;
                    _isDirSelected = false;

                    SetDetails(_folderDataSelectionMode,new List<string>{_selection1Filter},_selection1Filter,_importFileButtonText);
                }
                OnPropertyChanged(() => Selection1Selected);
            }
        }
        public bool Selection2Selected
        {
            get { return _selection2Selected; }
            set
            {
                if (_selection2Selected == value) return;
                _selection2Selected = value;
                if (value)
                {
                    _isFileSelected = true;
                    _isLookInFolderSelected = false;
                    _isDirSelected = false;

                    SetDetails(_fileDataSelectionMode, new List<string> { _selection2Filter }, _selection2Filter, _importFileButtonText);
                }
                OnPropertyChanged(() => Selection2Selected);
            }
        }
        public bool Selection3Selected
        {
            get { return _selection3Selected; }
            set
            {
                if (_selection3Selected == value) return;
                _selection3Selected = value;
                if (value)
                {
                    _isFileSelected = false;
                    _isLookInFolderSelected = true;
                    _isDirSelected = false;

                    SetDetails(DataGridSelectionMode.Single, new List<string> { _selection1Filter, _selection2Filter }, _comboFilter, _importFolderButtonText);
                }
                OnPropertyChanged(() => Selection3Selected);
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view">View to binding</param>
        /// <param name="container">Unity IOC container</param>
        public FileOrDirectoryChooseDialogViewModel(IFileOrDirectoryChooseDialogView view, IUnityContainer container) : base(container)
        {
            _directoryFilterText = Messages.FileOrDirectoryChooseDialog_DirectoriesFilter;
            _okButtonText = Labels.FileOrDirectoryChooseDialog_OpenButtonText;
            _defaultDialogTitle = Labels. FileOrDirectoryChooseDialog_DefaultDialogTitle;
            _importFileButtonText = Labels.FileOrDirectoryChooseDialog_ImportFileButtonText;
            _importFolderButtonText = Labels.FileOrDirectoryChooseDialog_ImportFolderButtonText;
            _itemInfos = new WelreviaObservableList<ItemInfo>(new List<ItemInfo>());
            _wheretoLookInList = new WelreviaObservableList<ComboBoxItem>(new List<ComboBoxItem>());
            _updatedWheretoLookInList = new WelreviaObservableList<string>(new List<string>());
            
            view.ViewModel = this;
            View = view;

            SelectedItemInfos = new List<ItemInfo>();
            PathsToItemToImport = new List<string>();
        }

        /// <summary>
        /// Reacts on property changes of the view-model
        /// </summary>
        /// <param name="sender">Object that sends the event</param>
        /// <param name="e">Event args</param>
        private void OnFileOrDirectoryChooseDialogViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IndexOfSelectedItemOfLookInList")
            {
                PropertyChanged -= OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;
                try
                {
                    PathToItemToImport = ComputeCompletePathToSelectedItemOfLookInList();

                    string selection = null;

                    if (IndexOfSelectedItemOfLookInList < _wheretoLookInList.Count)
                    {
                        selection = _wheretoLookInList[IndexOfSelectedItemOfLookInList].EntryName.Trim();
                    }

                    ReloadListOfDirectoriesAndFiles(PathToItemToImport);
                    RemoveOldSubdirectoriesFromLookInList();
                    UpdateWhereToLookInList(selection);
                    OnPropertyChanged(() => IndexOfSelectedItemOfLookInList);

                    _goUpFolderButtonClickedCommand.RaiseCanExecuteChanged();
                    _newFolderButtonClickedCommand.RaiseCanExecuteChanged();
                    ButtonText = _importFolderButtonText;

                    _isFileSelected = false;
                    _isLookInFolderSelected = true;
                    _isDirSelected = false;
                }
                finally
                {
                    PropertyChanged += OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;
                }
            }

            if (e.PropertyName == "SelectedItemTypeFilter")
            {
                ReloadListOfDirectoriesAndFiles(ComputeCompletePathToSelectedItemOfLookInList());
            }

            if (e.PropertyName == "SelectedItemInfo")
            {
                if (SelectedItemInfo != null)
                {
                    if (FileOrDirectoryAccessor.FileExists(AppendItemToCurrentPath(SelectedItemInfo.FileOrDirectoryName)))
                    {
                        PropertyChanged -= OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;

                        if (IsInExportMode)
                        {
                            NameContext.FileName = CutoffFileEnding(SelectedItemInfo.FileOrDirectoryName);
                        }

                        ButtonText = _importFileButtonText;

                        PropertyChanged += OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;

                        _isFileSelected = true;
                        _isLookInFolderSelected = false;
                        _isDirSelected = false;
                    }
                    else if (FileOrDirectoryAccessor.DirectoryExists(
                            AppendItemToCurrentPath(SelectedItemInfo.FileOrDirectoryName)))
                    {
                        PropertyChanged -= OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;
                        ButtonText = _okButtonText;

                        PropertyChanged += OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;

                        _isFileSelected = false;
                        _isLookInFolderSelected = false;
                        _isDirSelected = true;
                    }
                    else
                    {
                        ShowDeviceNotAvailableError(SelectedItemInfo.FileOrDirectoryName);
                        IndexOfSelectedItemOfLookInList = 0;
                    }

                    ReevaluateCommandsCanExecute();
                }
            }
        }

        private void ShowDeviceNotAvailableError(string fileOrDirectoryName)
        {
            IErrorDialog errorDialog = Resolve<IErrorDialog>();
            errorDialog.ShowDialog(
                StringFormatter.Format(Messages.FileOrDirectoryChooseDialog_DeviceNotAvailable, fileOrDirectoryName));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Title of the window dialog
        /// </summary>
        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = value;
                OnPropertyChanged(() => DialogTitle);
            }
        }

        /// <summary>
        /// Gets the type of the item in return path.
        /// </summary>
        public TypeOfItemInReturnPath TypeOfItemInReturnPath
        {
            get
            {
                return _typeOfItemInReturnPath;                                                                  
            }
            private set
            {
                _typeOfItemInReturnPath = value;
            }
        }

        /// <summary>
        /// Gets the file or directory accessor.
        /// </summary>
        /// <value>The file or directory accessor.</value>
        public IFileOrDirectoryChooseAccessor FileOrDirectoryAccessor
        {
            get 
            {
                if (_fileOrDirectoryAccessor == null)
                {
                    _fileOrDirectoryAccessor = Resolve<IFileOrDirectoryChooseAccessor>();
                }
                return _fileOrDirectoryAccessor;
            }
        }

        /// <summary>
        /// Gets or sets the filter mode for selection.
        /// </summary>
        /// <value> The selection mode. </value>
        public DataGridSelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                if (_selectionMode == value) return;
                _selectionMode = value;
                OnPropertyChanged(() => SelectionMode);
            }
        }

        /// <summary>
        /// Gets or sets the text for button.
        /// </summary>
        /// <value>The text for button.</value>
        public string ButtonText
        {
            get { return _buttonText; }
            set
            {
                _buttonText = value;
                OnPropertyChanged(() => ButtonText);
            }
        }

        /// <summary>
        /// Gets or sets the path to item to import.
        /// </summary>
        /// <value>The path to item to import.</value>
        public string PathToItemToImport
        {
            get { return _pathToItemToImport; }
            private set
            {
                if (_pathToItemToImport == value) return;
                _pathToItemToImport = value;
                OnPropertyChanged(() => PathToItemToImport);
            }
        }

        /// <summary>
        /// Gets or sets the paths to items to import.
        /// </summary>
        /// <value>The paths to items to import.</value>
        public List<string> PathsToItemToImport
        {
            get { return _pathsToItemToImport; }
            private set
            {
                if (_pathsToItemToImport == value) return;
                _pathsToItemToImport = value;
                OnPropertyChanged(() => PathsToItemToImport);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [import multiple files].
        /// </summary>
        /// <value><c>true</c> if [import multiple files]; otherwise, <c>false</c>.</value>
        public bool ImportMultipleFiles
        {
            get { return _multipleFilesImport;}
            set
            {
                if (_multipleFilesImport == value) return;
                _multipleFilesImport = value;
                OnPropertyChanged(() => ImportMultipleFiles);
            }
        }

        /// <summary>
        /// Gets the option1 checkbox label.
        /// </summary>
        /// <value>The option1 label.</value>
        public string Option1Label
        {
            get { return _option1label; }
            private set
            {
                if (_option1label != value)
                {
                    _option1label = value;
                    OnPropertyChanged(() => Option1Label);
                }
            }
        }

        /// <summary>
        /// Gets the option2 checkbox label.
        /// </summary>
        /// <value>The option2 label.</value>
        public string Option2Label
        {
            get { return _option2label; }
            private set
            {
                if (_option2label != value)
                {
                    _option2label = value;
                    OnPropertyChanged(() => Option2Label);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show option1 checkbox].
        /// </summary>
        /// <value><c>true</c> if [show option1 checkbox]; otherwise, <c>false</c>.</value>
        public bool ShowOption1CheckBox
        {
            get { return _showOption1CheckBox; }
            private set
            {
                if (_showOption1CheckBox != value)
                {
                    _showOption1CheckBox = value;
                    OnPropertyChanged(() => ShowOption1CheckBox);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show option2 checkbox].
        /// </summary>
        /// <value><c>true</c> if [show option2 checkbox]; otherwise, <c>false</c>.</value>
        public bool ShowOption2CheckBox
        {
            get { return _showOption2CheckBox; }
            private set
            {
                if (_showOption2CheckBox != value)
                {
                    _showOption2CheckBox = value;
                    OnPropertyChanged(() => ShowOption2CheckBox);
                }
            }
        }
        
        /// <summary>
        /// Gets the wheretolookinlist.
        /// </summary>
        /// <value>The wheretolookinlist.</value>
        public WelreviaObservableList<ComboBoxItem> WheretoLookInList
        {
            get{return _wheretoLookInList;}
        }

        /// <summary>
        /// Gets the updated wheretolookinlist.
        /// </summary>
        /// <value>The updated wheretolookinlist.</value>
        public WelreviaObservableList<string> UpdatedWheretoLookInList
        {
            get{return _updatedWheretoLookInList;}
        }

        /// <summary>
        /// Gets or sets the index of selected item of LookInList
        /// <remarks>
        /// "-1" is valid value, due to data binding
        /// </remarks>
        /// </summary>
        /// <value>The index of selected item of look in list.</value>
        public int IndexOfSelectedItemOfLookInList
        {
            get {  return _indexOfSelectedItemOfLookInList; }
            set
            {
                if (value != -1 && _indexOfSelectedItemOfLookInList != value)
                {
                    _indexOfSelectedItemOfLookInList = value;
                    OnPropertyChanged(() => IndexOfSelectedItemOfLookInList);
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected item typefilter string
        /// </summary>
        /// <value>The type of the selected item.</value>
        public string SelectedItemTypeFilter
        {
            get { return _selectedItemTypeFilter; }
            set
            {
                _selectedItemTypeFilter = value;
                OnPropertyChanged(() => SelectedItemTypeFilter);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in export mode.
        /// </summary>
        /// <value><c>true</c> if this instance is in export mode; otherwise, <c>false</c>.</value>
        public bool IsInExportMode
        {
            get { return _isInExportMode; }
            set
            {
                if (_isInExportMode != value)
                {
                    _isInExportMode = value;
                    OnPropertyChanged(() => IsInExportMode);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name context of the object
        /// </summary>
        /// <value>The name context.</value>
        public FileNameContext NameContext
        {
            get { return _nameContext; }
            private set
            {
                if (_nameContext != value)
                {
                    if (_nameContext != null)
                        _nameContext.PropertyChanged -= OnFileNameContext_PropertyChanged;

                    _nameContext = value;

                    if (_nameContext != null)
                        _nameContext.PropertyChanged += OnFileNameContext_PropertyChanged;

                    OnPropertyChanged(() => NameContext);

                    NameContext.FileName = NameContext.FileName.Clone() as string;
                }
            }
        }

        /// <summary>
        /// Gets the item infos.
        /// </summary>
        /// <value>The item infos.</value>
        public WelreviaObservableList<ItemInfo> ItemInfos
        {
            get { return _itemInfos; }
        }

        /// <summary>
        /// Gets the item type filter list.
        /// </summary>
        /// <value>The item type filter list.</value>
        public List<string> ItemTypeFilterList
        {
            get { return _itemTypes; }
            private set { _itemTypes = value; }
        }

        /// <summary>
        /// The command if the user double-clicked one item
        /// </summary>
        public ICommand DoubleClickOnItemInfo
        {
            get { return _itemDoubleClickedCommandObject; }
            set { _itemDoubleClickedCommandObject = value; }
        }
        
        /// <summary>
        /// The command if the user clicks on go up one folder level button
        /// </summary>
        public ICommand ClickOnGoUpOneFolderButton
        {
            get { return _goUpFolderButtonClickedCommandObject; }
            set { _goUpFolderButtonClickedCommandObject = value; }
        }

        /// <summary>
        /// The command if the user asks for a new folder
        /// </summary>
        public ICommand ClickOnNewFolderButton
        {
            get { return _newFolderButtonClickedCommandObject; }
            set { _newFolderButtonClickedCommandObject = value; }
        }

        /// <summary>
        /// The command if the user clicks on OK button
        /// </summary>
        public ICommand ClickOnOkButton
        {
            get { return _okButtonClickedCommandObject; }
            set { _okButtonClickedCommandObject = value; }
        }

        /// <summary>
        /// Gets or sets the selected item info.
        /// </summary>
        /// <value>The selected item info.</value>
        public ItemInfo SelectedItemInfo
        {
            get { return _selectedItemInfo; }
            set
            {
                if (_selectedItemInfo != value)
                {
                    _selectedItemInfo = value;
                    OnPropertyChanged(() => SelectedItemInfo);
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected item infos.
        /// </summary>
        /// <value>The selected item infos.</value>
        public List<ItemInfo> SelectedItemInfos
        {
            get { return _selectedItemInfos; }
            private set
            {
                if (_selectedItemInfos != value)
                {
                    _selectedItemInfos = value;
                    OnPropertyChanged(() => SelectedItemInfos);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event that will be raised when subdirectory has been selected by user
        /// </summary>
        /// <remarks>
        /// This event will be raised when the directories and files will be updated  
        /// </remarks>
        public event EventHandler SubdirectoryEntered;

        #endregion

        #region Methods

        /// <summary>
        /// This methode reevaluates the OK command, that is shown in UI
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            _okButtonClickedCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// This function reads lsit of files and directorys
        /// </summary>
        /// <param name="pathToSelectedDirectoryInLookInList"> the path to the selected directory, out of the lookin list </param>
        private void ReloadListOfDirectoriesAndFiles(string pathToSelectedDirectoryInLookInList)
        {
            ItemInfos.Clear();
            if (!FileOrDirectoryAccessor.DirectoryExists(pathToSelectedDirectoryInLookInList))
            {
                throw new WelreviaArgumentException(StringFormatter.Format(Messages.FileOrDirectoryChooser_InvalidDirectory, pathToSelectedDirectoryInLookInList));
            }

            ItemInfos.AddRange(GetSubdirectoriesAndFiles(pathToSelectedDirectoryInLookInList, ItemTypeFilterList));
            EventHandler temp = SubdirectoryEntered;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        
        /// <summary>
        /// This methode returns a list of the names of the available drives of the PC
        /// </summary>
        /// <returns> IEnumerable </returns>
        private IEnumerable<string> GetLogicalDriveNames()
        {
            List<string> logicalDrivesList = new List<string>();

            foreach (string str in FileOrDirectoryAccessor.GetLogicalDrives())
            {
                logicalDrivesList.Add(Regex.Unescape(str));
            }

            return logicalDrivesList;
        }

        /// <summary>
        /// This methode returns the complete path to a directory level / drive level appended with an item name
        /// </summary>
        /// <remarks>
        /// Appends at the moment only one direcory level
        /// </remarks>
        /// <param name="itemName"> Name, of an existing item</param>
        /// <returns> Complete path as string </returns>
        private string AppendItemToCurrentPath(string itemName)
        {
            string _pathNow = ComputeCompletePathToSelectedItemOfLookInList();
            StringBuilder path = new StringBuilder();

            path.Append(_pathNow);
            if (IsDriveLetter(path.ToString().Replace("\\", string.Empty)))
            {
                path.Append(itemName);
            }
            else
            {
                path.Append("\\");
                path.Append(itemName);
            }
            return path.ToString();
        }

        /// <summary>
        /// This methode computes the path to selected item of lookin list.
        /// </summary>
        /// <returns>A full qualified path with drive letter to the selected item </returns>
        private string ComputeCompletePathToSelectedItemOfLookInList()
        {
            int indexOfPathEntries;
            string pathToSelectedItemOfLookin;
            string entryNameOfCurrentSelectedItemOfLookInList = ReturnEntryNameOfCurrentSelectedItemOfLookInList();

            if (IsDriveLetter(entryNameOfCurrentSelectedItemOfLookInList))
            {
                if (!Directory.Exists(entryNameOfCurrentSelectedItemOfLookInList))
                {
                    ComboBoxItem toRemove = null;
                    foreach (ComboBoxItem item in WheretoLookInList)
                    {
                        if (item.EntryName == entryNameOfCurrentSelectedItemOfLookInList)
                            toRemove = item;
                    }
                    WheretoLookInList.Remove(toRemove);
                    if (WheretoLookInList.Count > 0)
                    {
                        entryNameOfCurrentSelectedItemOfLookInList = WheretoLookInList[0].EntryName;
                        IndexOfSelectedItemOfLookInList = 0;
                    }
                }
                StringBuilder pathOfDrives = new StringBuilder(entryNameOfCurrentSelectedItemOfLookInList);
                pathOfDrives.Append(@"\");
                pathToSelectedItemOfLookin = pathOfDrives.ToString();
            }
            else
            {
                //We must go up to find a drive letter to start building the path of the selected item
                List<string> pathEntries = new List<string>();
                string pathEntry = entryNameOfCurrentSelectedItemOfLookInList;
                indexOfPathEntries = this.IndexOfSelectedItemOfLookInList;
                while (!IsDriveLetter(pathEntry))
                {
                    pathEntry = WheretoLookInList[indexOfPathEntries].EntryName;
                    pathEntries.Add(pathEntry);
                    indexOfPathEntries--;
                }
                pathEntries.Reverse();

                StringBuilder temp = new StringBuilder();
                for (int i = 0; i < pathEntries.Count; i++)
                {
                    if (i+1 == pathEntries.Count)
                    {
                        temp.Append(pathEntries[i]);
                    }
                    else
                    {
                        temp.Append(pathEntries[i]);
                        temp.Append("\\");
                    }
                }
                pathToSelectedItemOfLookin = temp.ToString();
            }

            if (!this.FileOrDirectoryAccessor.DirectoryExists(pathToSelectedItemOfLookin))
            {
                return pathToSelectedItemOfLookin;
            }
            else
            {
                return pathToSelectedItemOfLookin;
            }
        }

        /// <summary>
        /// Method to determine if the given path is a drive letter
        /// </summary>
        /// <param name="possibleDrive">path to drive</param>
        /// <returns> true / false </returns>
        private bool IsDriveLetter(string possibleDrive)
        {
            List<string> driveList = new List<string>(GetLogicalDriveNames());

            for (int i=0; i < driveList.Count; i++)
            {
                if (possibleDrive.Equals(driveList[i]))
                {
                    return true;
                }
            }

            if (possibleDrive.EndsWith(":"))
            {
                return true;
            }
 
            return false;
        }
        
        /// <summary>
        /// This methode returns a list of full qualified paths to all directorys with access
        /// </summary>
        /// <param name="pathToDirectory"> absolute path to directory </param>
        /// <returns> IEnumerable <string> </returns>
        private List<string> GetDirectoriesToWhichAccessIsPossible(string pathToDirectory)
        {
            List<string> allDirectoriesToBrowse = new List<string>();
            List<string> allDirectoriesToWhichInquiryAccessIsPossible = new List<string>();

            // Find all directories, that exists in this current directory
            allDirectoriesToBrowse.AddRange(FileOrDirectoryAccessor.GetDirectories(pathToDirectory));

            // Find all directories, that can be readout
            for (int i = 0; i < allDirectoriesToBrowse.Count; i++)
            {
                try
                {
                    FileOrDirectoryAccessor.GetDirectories(allDirectoriesToBrowse[i]);
                    allDirectoriesToWhichInquiryAccessIsPossible.Add(allDirectoriesToBrowse[i]);
                }
                catch (UnauthorizedAccessException)
                {
                    // skip, this exception must not be logged, because it happens often
                }
                catch (DirectoryNotFoundException)
                {
                    // skip, this exception must not be logged, because it happens often
                }
                catch (PathTooLongException)
                {
                    // skip, this exception must not be logged, because it happens often
                }
                catch (IOException)
                {
                    // skip, this exception must not be logged, because it happens often
                }
            }

            return allDirectoriesToWhichInquiryAccessIsPossible;
        }

        /// <summary>
        /// method to create ItemInfo object list with all subdirectories and files, that are available for the given path
        /// </summary>
        /// <param name="pathToDirectory"></param>
        /// <param name="itemTypesToInclude"></param>
        /// <returns></returns>
        private List<ItemInfo> GetSubdirectoriesAndFiles(string pathToDirectory, List<string> itemTypesToInclude)
        {
            List<ItemInfo> allItems = new List<ItemInfo>();
            List<string> allItemIncludingPath = new List<string>(); 
            allItemIncludingPath.AddRange(GetDirectoriesToWhichAccessIsPossible(pathToDirectory));

            // Find all files, that comply with the filter pattern, unless only directories are shown
            if (!_selectedItemTypeFilter.Equals(_directoryFilterText))
            {
                List<string> target = new List<string>();
                foreach (string entry in itemTypesToInclude)
                {
                    HashSet<string> source = new HashSet<string>(this.FileOrDirectoryAccessor.GetFiles(pathToDirectory, entry));
                    source.ExceptWith(target);
                    target.AddRange(source);
                }
                target.Sort();
                allItemIncludingPath.AddRange(target);
            }


            // Show drives as directories, to enable the user to browse up to drive letter level
            if (!IsDriveLetter(WheretoLookInList[IndexOfSelectedItemOfLookInList].EntryName))
            {
                allItems.Add(new ItemInfo(Messages.FileOrDirectoryChooseDialog_UpIdentifierText, string.Empty, string.Empty));
            }

            // omit path and add only the item name to list
            // crate for each item an ItemInfo object
            for (int i = 0; i < allItemIncludingPath.Count; i++)
            {
                if (this.FileOrDirectoryAccessor.DirectoryExists(allItemIncludingPath[i]))
                {
                    // example: /images/directory -> directory 
                    string temp = null;
                    temp = allItemIncludingPath[i].Replace(pathToDirectory, string.Empty);
                    temp = temp.Replace(@"\", string.Empty);
                    allItems.Add(new ItemInfo(temp, Messages.FileOrDirectoryChooseDialog_FolderTypeText, this.FileOrDirectoryAccessor.DirectoryChanged(AppendItemToCurrentPath(temp))));
                }
                else if (this.FileOrDirectoryAccessor.FileExists(allItemIncludingPath[i]))
                {
                    string temp = null;
                    temp = allItemIncludingPath[i].Replace(pathToDirectory, string.Empty);
                    temp = temp.Replace(@"\", string.Empty);
                    allItems.Add(new ItemInfo(temp, Messages.FileOrDirectoryChooseDialog_FileTypeText, this.FileOrDirectoryAccessor.FileChanged(AppendItemToCurrentPath(temp))));
                }
            }
            return allItems;
        }

        /// <summary>
        /// Subdirectory added or navigated into to LookinList
        /// </summary>
        /// <param name="subdirectoryToBeAdded"> The subdirectory to be added to lookinlist </param>
        private void AddSubdirectoryIntoLookInList(string subdirectoryToBeAdded)
        {
            int index = IndexOfSelectedItemOfLookInList;
            int IndexToAdd = index + 1;

            if (IndexToAdd == WheretoLookInList.Count)
            {
                WheretoLookInList.Add(new ComboBoxItem(IndexToAdd, subdirectoryToBeAdded));
            }
            else
            {
                WheretoLookInList.Insert(IndexToAdd, new ComboBoxItem(IndexToAdd, subdirectoryToBeAdded));
            }

            IndexOfSelectedItemOfLookInList = IndexToAdd;
        }

        /// <summary>
        /// Subdirectory removed from LookInList
        /// </summary>
        /// <remarks>
        /// drive, directories and subdirectories, that are below the actual subdirectory will be removed
        /// </remarks>
        private void RemoveOldSubdirectoriesFromLookInList()
        {
            int index = IndexOfSelectedItemOfLookInList;
            int IndexToRemove = index + 1;


            // remove all drives except current
            if (IsDriveLetter(WheretoLookInList[index].EntryName))
            {
                List<ComboBoxItem> subdirectories = new List<ComboBoxItem>();
                List<ComboBoxItem> toRemove = new List<ComboBoxItem>();
                for (int i = 0; i < WheretoLookInList.Count; i++)
                {
                    if (IsDriveLetter(WheretoLookInList[i].EntryName))
                    {
                        if (!Directory.Exists(WheretoLookInList[i].EntryName))
                            toRemove.Add(WheretoLookInList[i]);
                    }
                    else
                        subdirectories.Add(WheretoLookInList[i]);
                }
                for (int i = 0; i < subdirectories.Count; i++)
                    if (WheretoLookInList.Contains(subdirectories[i]))
                        WheretoLookInList.Remove(subdirectories[i]);
                WheretoLookInList.RemoveRange(toRemove);
                return;
            }

            while (IndexToRemove < WheretoLookInList.Count && IndexToRemove > index && !IsDriveLetter(WheretoLookInList[IndexToRemove].EntryName))
            {
                WheretoLookInList.RemoveAt(IndexToRemove);
            }
        }

        /// <summary>
        /// Initializes the look in list with directories given by initial path as startup directory.
        /// </summary>
        /// <param name="startupPath">The startup path.</param>
        private void InitializeLookInListWithDirectoriesOfStartupPath(string startupPath)
        {
            if (FileOrDirectoryAccessor.DirectoryExists(startupPath))
            {
                List<string> subdirsOfStartupPath = new List<string>();
                subdirsOfStartupPath.AddRange(Regex.Split(startupPath, Regex.Escape("\\")));

                int indexToAdd = 0;
                int indexOfDrive;

                for (indexOfDrive = 0; indexOfDrive < WheretoLookInList.Count; indexOfDrive++)
                {
                    if (WheretoLookInList[indexOfDrive].EntryName.Equals(subdirsOfStartupPath[0]))
                    {
                        indexToAdd = indexOfDrive;
                        break;
                    }
                }

                subdirsOfStartupPath.RemoveAt(0);
                int index = indexToAdd;
                indexToAdd += 1;

                while (subdirsOfStartupPath.Count != 0)
                {
                    if (!string.IsNullOrEmpty(subdirsOfStartupPath[0]))
                    {
                        ComboBoxItem comboBoxItem = new ComboBoxItem(indexToAdd, subdirsOfStartupPath[0]);
                        WheretoLookInList.Insert(indexToAdd, comboBoxItem);
                        index = indexToAdd;
                    }
                    subdirsOfStartupPath.RemoveAt(0);
                    indexToAdd += 1;
                }

                _indexOfSelectedItemOfLookInList = index;
            }
            else
            {
                throw new WelreviaArgumentException(
                    StringFormatter.Format(Messages.FileOrDirectoryChooser_StartupPathDoesNotExist, startupPath));
            }
        }

        #region Commands for dialog user interface

        /// <summary>
        /// Methode, that executed when user double-click on an ItemInfo object
        /// </summary>
        /// <param name="command"> Binded ItemName</param>
        public void OnDoubleClickItemCommand(string command)
        {
            if (command.Equals(Messages.FileOrDirectoryChooseDialog_UpIdentifierText) == true)
            {
                OnClickOnGoUpOneFolderLevelButton(EmptyCommandArgument.Empty);
            }
            else
            {
                AddSubdirectoryIntoLookInList(command);
            }
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Method that evalutates if user can double-click on an ItemInfo object
        /// </summary>
        /// <param name="command">Binded 0ObjectName</param>
        /// <returns>true / false</returns>
        private bool OnDoubleClickItemCommandCanExecute(string command)
        {
            if (this.FileOrDirectoryAccessor.DirectoryExists(AppendItemToCurrentPath(command)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Methode, that executed when user clicks on the go up one folder level button
        /// </summary>
        public void OnClickOnGoUpOneFolderLevelButton(EmptyCommandArgument empty)
        {
            if (IndexOfSelectedItemOfLookInList > 0)
            {
                IndexOfSelectedItemOfLookInList -= 1;
                ReevaluateCommandsCanExecute();
            }
        }

        /// <summary>
        /// Method the sets check if user can click on the go up one folder level button
        /// </summary>
        /// <param name="empty">empty container for coammnd argument</param>
        /// <returns>true / false</returns>
        private bool OnClickGoUpOneFolderCanExecute(EmptyCommandArgument empty)
        {
            if (!IsDriveLetter(WheretoLookInList[IndexOfSelectedItemOfLookInList].EntryName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Methode, that executed when user click new folder button
        /// </summary>
        public void OnClickOnNewFolderButton(EmptyCommandArgument empty)
        {
            List<string> itemNames = new List<string>();
            List<string> reservedFileNames = new List<string>();


            string actualPath = ComputeCompletePathToSelectedItemOfLookInList();

            if (!FileOrDirectoryAccessor.DirectoryExists(actualPath))
            {
                actualPath = Path.GetDirectoryName(actualPath);
            }

            // Find all directories, that exists in this current directory
            IEnumerable<string> directories = this.FileOrDirectoryAccessor.GetDirectories(actualPath);

            foreach (string dir in directories)
            {
                itemNames.Add(Path.GetFileName(dir));
            }

            // store all reserved file names
            reservedFileNames.AddRange(ReservedFileName.GetReservedfileNameList());


            string defaultValue = Messages.FileOrDirectoryChooser_NewFolder;
            FileNameContext fileName = new FileNameContext(itemNames, defaultValue, reservedFileNames, true);

            // show a dialog
            // IF OK
            if (SaveAsDialog.ShowDialog(fileName, Labels.FileOrDirectoryChooser_NewFolderCaption, Labels.FileOrDirectoryChooser_EnterFolderName,true) == MessageBoxResult.OK)
            {
                // CREATE A NEW FOLDER ON THE GIVEN LOCATION, WITH GIVEN NAME FROM USER INPUT
                if (!string.IsNullOrEmpty(fileName.FileName))
                {
                    string errorMessage = StringFormatter.Format(Messages.FileOrDirectoryChooser_FailedToCreateFolder, fileName.FileName);
                    try
                    {
                        DirectoryInfo dir = new DirectoryInfo(actualPath);
                        dir.CreateSubdirectory(fileName.FileName);

                        ReloadListOfDirectoriesAndFiles(ComputeCompletePathToSelectedItemOfLookInList());
                    }
                    catch (ArgumentNullException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (ArgumentException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (PathTooLongException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (IOException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (System.Security.SecurityException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                    catch (NotSupportedException)
                    {
                        ErrorDialog.ShowDialog(errorMessage, true);
                    }
                }
                else
                {
                    ErrorDialog.ShowDialog(Messages.FileOrDirectoryChooser_InvalidFolderName, true);
                }
            }
        }

        /// <summary>
        /// Methode that determines if user click new folder is possible to click on new folder
        /// </summary>
        /// <returns>true / false</returns>
        private bool OnClickOnNewFolderButtonCanExecute(EmptyCommandArgument empty)
        {
            return true;
        }

        /// <summary>
        /// Determines if button clicked
        /// <remarks>
        /// Used for closing dialog box with OK button
        /// </remarks>
        /// </summary>
        /// <param name="empty">Empty entry just for protocol of command.</param>
        public void OnClickOnOkButton(EmptyCommandArgument empty)
        {
            if ((_isLookInFolderSelected) || (IsInExportMode && _isFileSelected))
            {
                // return path of Lookin list
                if (IndexOfSelectedItemOfLookInList >= WheretoLookInList.Count) return;
                
                PathToItemToImport = ComputeCompletePathToSelectedItemOfLookInList();
                TypeOfItemInReturnPath = TypeOfItemInReturnPath.Directory;

                if (IsInExportMode && (!CheckIfFileExistsInExportCase()))
                    return;
                
                OkayCommand.Execute(EmptyCommandArgument.Empty);
            }
            else if (_isDirSelected)
            {
                if (SelectedItemInfo.FileOrDirectoryName.Equals(Messages.FileOrDirectoryChooseDialog_UpIdentifierText) == true)
                {
                    OnClickOnGoUpOneFolderLevelButton(EmptyCommandArgument.Empty);
                }
                else
                {
                    AddSubdirectoryIntoLookInList(SelectedItemInfo.FileOrDirectoryName);
                }
                ReevaluateCommandsCanExecute();

            }
            else if (_isFileSelected)
            {
                if (ImportMultipleFiles)
                {
                    foreach (ItemInfo item in SelectedItemInfos)
                    {
                        PathsToItemToImport.Add(AppendItemToCurrentPath(item.FileOrDirectoryName));
                        TypeOfItemInReturnPath = TypeOfItemInReturnPath.MultipleFiles;
                    }
                }
                else
                {
                    PathToItemToImport = AppendItemToCurrentPath(SelectedItemInfo.FileOrDirectoryName);
                    TypeOfItemInReturnPath = TypeOfItemInReturnPath.File;
                }

                if (OkayCommand.CanExecute((EmptyCommandArgument.Empty)))
                    OkayCommand.Execute(EmptyCommandArgument.Empty);

            }
        }

        /// <summary>
        ///  Determine when OK button can execute
        /// <remarks>
        /// Is important for export dialog
        /// </remarks>
        /// </summary>
        /// <param name="empty">Empty container for empty arguments</param>
        /// <returns>true / false</returns>
        private bool OnClickOnOkButtonCanExecute(EmptyCommandArgument empty)
        {
            // a directory item is selected, the button navigates into it
            if (_isDirSelected)
                return true;


            if (IsInExportMode)
            {
                if (!string.IsNullOrEmpty(NameContext.FileName))
                {
                    if (_additionalValidation != null)
                        return _additionalValidation(NameContext);
                    
                    return true;
                }
                return false;
            }
            else
            {
                if(!ImportMultipleFiles)
                {
                    // the folder of the lookin list can only be chosen when directories are not excluded from the filter list
                    if (_isLookInFolderSelected)
                        return _directoryFilterChoice != DirectoryFilterChoice.NoDirectoryFilterInFilterList;

                    return true;
                }
                else
                {
                    if (_isLookInFolderSelected && Selection3Selected)
                        return true;

                    return (SelectedItemInfo != null);
                }
            }
        }

        /// <summary>
        /// Return the actual "entry name", that means last item in directory path of ItemInfo-List
        /// </summary>
        /// <returns>string for actual last entry to select in path</returns>
        private string ReturnEntryNameOfCurrentSelectedItemOfLookInList()
        {
            if (IndexOfSelectedItemOfLookInList < 0)
                throw new WelreviaException(Messages.FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListSmallerThanNull);
            if (IndexOfSelectedItemOfLookInList >= WheretoLookInList.Count)
                throw new WelreviaException(Messages.FileOrDirectoryChooser_IndexOfSelectedItemOfLookInListGreaterThanListSize);
            if (WheretoLookInList.Count == 0)
                throw new WelreviaException(Messages.FileOrDirectoryChooser_SizeWhereToLookInListIsNull);

            return WheretoLookInList[IndexOfSelectedItemOfLookInList].EntryName;
        }

        /// <summary>
        /// Removed some file ending from file name
        /// </summary>
        /// <param name="fileNameWithEnding">combination of filename and ending</param>
        /// <returns>string with only the filename</returns>
        private string CutoffFileEnding(string fileNameWithEnding)
        {
            if (fileNameWithEnding.LastIndexOf('.') > 0)
            {
                return fileNameWithEnding.Remove(fileNameWithEnding.LastIndexOf('.'));
            }

            return fileNameWithEnding;
        }

        #endregion

        #region ShowDialog methodes
        /// <summary>
        /// init methode to create list with drives and in addition upper directories to the startup directories
        /// </summary>
        /// <remarks>
        /// The list is always read from the root downwards
        /// </remarks>
        /// <param name="pathOfStartupDirectory">The path of startup directory.</param>
        /// <param name="itemTypeFilterList">The item type filter list.</param>
        /// <param name="selectedFilterValue">The selected filter value.</param>
        /// <param name="directoryFilterMode">The directory filter mode.</param>
        public void InitializeDialog(string pathOfStartupDirectory, List<string> itemTypeFilterList, string selectedFilterValue, DirectoryFilterChoice directoryFilterMode)
        {
            if (FileOrDirectoryAccessor.DirectoryExists(pathOfStartupDirectory) == false)
            {
                pathOfStartupDirectory = string.Empty;
            }

            if (_wheretoLookInList.Count > 0)
            {
                throw new WelreviaException(Messages.FileOrDirectoryChooser_ShowDialogCallMoreThanOnceFromSameInstance);
            }

            if (string.IsNullOrEmpty(pathOfStartupDirectory))
            {
                throw new WelreviaArgumentException(Messages.FileOrDirectoryChooser_StartupPathEmpty);
            }

            if (itemTypeFilterList.Count == 0)
            {
                throw new WelreviaArgumentException(Messages.FileOrDirectoryChooser_ItemTypeFilterListIsEmpty);
            }

            int index;
            for (index = 0; index < itemTypeFilterList.Count; index++)
            {
                if (!Regex.IsMatch(itemTypeFilterList[index], @"(^\*.[^\s]+$)"))
                {
                    throw new WelreviaArgumentException(
                     StringFormatter.Format(Messages.FileOrDirectoryChooser_ItemTypeFilterListEntryIsInvalid, itemTypeFilterList[index]));
                }
            }
            ItemTypeFilterList = itemTypeFilterList;

            _directoryFilterChoice = directoryFilterMode;
            if (directoryFilterMode == DirectoryFilterChoice.DirectoryFilterInFilterList || directoryFilterMode == DirectoryFilterChoice.DirectoryInFilterListAndSelected)
                itemTypeFilterList.Add(_directoryFilterText);

            if (directoryFilterMode == DirectoryFilterChoice.DirectoryInFilterListAndSelected)
            {
                SelectedItemTypeFilter = _directoryFilterText;
            }
            else
            {
                if (Regex.IsMatch(selectedFilterValue, @"(^\*.[^\s]+$)"))
                {
                    bool found = false;
                    for (int i = 0; i < itemTypeFilterList.Count; i++)
                    {
                        if (itemTypeFilterList[i] == selectedFilterValue)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        throw new WelreviaArgumentException(Messages.FileOrDirectoryChooser_FilterItemNotInList);
                    }
                    SelectedItemTypeFilter = selectedFilterValue;
                }
                else
                {
                    throw new WelreviaArgumentException(StringFormatter.Format(Messages.FileOrDirectoryChooser_SelectedFilterValueInvalidFormat, selectedFilterValue));
                }
                SelectionMode = System.Windows.Controls.DataGridSelectionMode.Single;
            }

            List<string> temp = new List<string>(GetLogicalDriveNames());

            if (temp.Count == 0)
            {
                throw new WelreviaException(Messages.FileOrDirectoryChooser_DriveCountZero);
            }

            for (int i = 0; i < temp.Count; i++)
            {
                ComboBoxItem comboBoxItem = new ComboBoxItem(i, temp[i]);
                WheretoLookInList.Add(comboBoxItem);
            }

            InitializeLookInListWithDirectoriesOfStartupPath(pathOfStartupDirectory);

            ReloadListOfDirectoriesAndFiles(pathOfStartupDirectory);

            PropertyChanged += this.OnFileOrDirectoryChooseDialogViewModel_PropertyChanged;

            _itemDoubleClickedCommand = new WelreviaParameterCommand<string>
                                                                     (
                                                                         this,
                                                                         OnDoubleClickItemCommand,
                                                                         OnDoubleClickItemCommandCanExecute
                                                                     );

            _goUpFolderButtonClickedCommand = new WelreviaCommand(
                                                                this,
                                                                OnClickOnGoUpOneFolderLevelButton,
                                                                OnClickGoUpOneFolderCanExecute
                                                            );

            _newFolderButtonClickedCommand = new WelreviaCommand(
                                                                this,
                                                                OnClickOnNewFolderButton,
                                                                OnClickOnNewFolderButtonCanExecute
                                                            );

            _okButtonClickedCommand = new WelreviaCommand(
                                                                this,
                                                                OnClickOnOkButton,
                                                                OnClickOnOkButtonCanExecute
                                                        );

            _itemDoubleClickedCommand.SetWaitCursorDuringExceution = true;
            _okButtonClickedCommand.SetWaitCursorDuringExceution = true;
            _goUpFolderButtonClickedCommand.SetWaitCursorDuringExceution = true;
            _newFolderButtonClickedCommand.SetWaitCursorDuringExceution = true;

            DoubleClickOnItemInfo = _itemDoubleClickedCommand;
            ClickOnGoUpOneFolderButton = _goUpFolderButtonClickedCommand;
            ClickOnNewFolderButton = _newFolderButtonClickedCommand;
            ClickOnOkButton = _okButtonClickedCommand;

            ButtonText = _importFolderButtonText;
            _isFileSelected = false;
            _isLookInFolderSelected = true;
            _isDirSelected = false;

            PathToItemToImport = ComputeCompletePathToSelectedItemOfLookInList();
            ReevaluateCommandsCanExecute();
            UpdateWhereToLookInList(null);
        }

        /// <summary>
        /// Updates the where to look in list, with cutoff of drives
        /// </summary>
        /// <param name="selection">preselect an item entry </param>
        /// <returns></returns>
        private WelreviaObservableList<string> UpdateWhereToLookInList(string selection)
        {
            UpdatedWheretoLookInList.Clear();
            int padLeft = 0;
            foreach (ComboBoxItem item in _wheretoLookInList)
            {
                if (IsDriveLetter(item.EntryName))
                {
                    padLeft = 0;
                    UpdatedWheretoLookInList.Add(item.EntryName);
                }
                else
                {
                    padLeft += 2;
                    string updatedItem = item.EntryName.PadLeft(padLeft + item.EntryName.Length, ' ');
                    UpdatedWheretoLookInList.Add(updatedItem);
                }
            }
            if (!string.IsNullOrEmpty(selection))
            {
                foreach (string item in UpdatedWheretoLookInList)
                {
                    if (item.Trim() == selection)
                    {
                        IndexOfSelectedItemOfLookInList = UpdatedWheretoLookInList.IndexOf(item);
                        break;
                    }
                }
            }

            return UpdatedWheretoLookInList;
        }

        /// <summary>
        /// Opens the dialog
        /// </summary>
        /// <param name="pathOfStartupDirectory"> start directory of the inexplorer</param>
        /// <param name="itemTypeFilterList"> filter for all files to be shown</param>
        /// <param name="selectedFilterValue">  selected one itemtype out of the filter</param>
        /// <param name="directoryFilterMode"> filter for current lookinlist</param>
        /// <returns>Some Windows MessageBoxreturn type</returns>
        public MessageBoxResult ShowDialog(string pathOfStartupDirectory, List<string> itemTypeFilterList, string selectedFilterValue, DirectoryFilterChoice directoryFilterMode)
        {
            IsInExportMode = false;

            InitializeDialog(pathOfStartupDirectory, itemTypeFilterList, selectedFilterValue, directoryFilterMode);

            ButtonText = _importFolderButtonText;
            DialogTitle = _defaultDialogTitle;

            return ShowView();
        }

        /// <summary>
        /// Opens the dialog with importing option
        /// </summary>
        /// <param name="pathOfStartupDirectory"> start directory of the inexplorer</param>
        /// <param name="itemTypeFilterList"> filter for all files to be shown</param>
        /// <param name="selectedFilterValue">  selected one itemtype out of the filter</param>
        /// <param name="directoryFilterMode"> filter for current lookinlist</param>
        /// <param name="buttonTextForImportingFolder"> text on the button when an import folder is selected</param>
        /// <param name="buttonTextForImportingFile"> text on the button when an import file is selected</param>
        /// <returns>Some Windows MessageBoxreturn type</returns>
        public MessageBoxResult ShowDialog(string pathOfStartupDirectory, List<string> itemTypeFilterList, string selectedFilterValue, DirectoryFilterChoice directoryFilterMode, string buttonTextForImportingFolder, string buttonTextForImportingFile, string titleOfTheDialog)
        {
            IsInExportMode = false;

            InitializeDialog(pathOfStartupDirectory, itemTypeFilterList, selectedFilterValue, directoryFilterMode);

            if (!string.IsNullOrEmpty(buttonTextForImportingFolder))
                _importFolderButtonText = buttonTextForImportingFolder;

            if (!string.IsNullOrEmpty(buttonTextForImportingFile))
                _importFileButtonText = buttonTextForImportingFile;

            if (!string.IsNullOrEmpty(titleOfTheDialog))
                DialogTitle = titleOfTheDialog;
            else
                DialogTitle = _defaultDialogTitle;

            ButtonText = _importFolderButtonText;

            return ShowView();
        }

        /// <summary>
        /// Opens the dialog as export dialog
        /// </summary>
        /// <param name="fileNameContext">The file name context with file name.</param>
        /// <param name="pathOfStartupDirectory">The path of startup directory.</param>
        /// <param name="nameFilters">The name filters.</param>
        /// <param name="titleOfTheDialog">The title of the dialog.</param>
        /// <param name="buttonCaption">The button caption.</param>
        /// <param name="option1Name">Name of the option1.</param>
        /// <param name="option2Name">Name of the option2.</param>
        /// <param name="additionalValidation">The additional validation.</param>
        /// <returns>Some Windows MessageBoxreturn type</returns>
        public MessageBoxResult ShowAsExportDialog(FileNameContext fileNameContext, string pathOfStartupDirectory, List<string> nameFilters, string titleOfTheDialog, string buttonCaption, string option1Name, string option2Name, AdditionalCommandValidation<FileNameContext> additionalValidation)
        {
            DialogTitle = titleOfTheDialog;

            NameContext = fileNameContext;

            _additionalValidation = additionalValidation;

            _importFileButtonText = buttonCaption;
            _importFolderButtonText = buttonCaption;

            IsInExportMode = true;

            Option1Label = option1Name;
            Option2Label = option2Name;
            ShowOption1CheckBox = !string.IsNullOrEmpty(option1Name);
            ShowOption2CheckBox = !string.IsNullOrEmpty(option2Name);

            if (nameFilters == null)
                nameFilters = new List<string>(); 
            
            if(nameFilters.Count == 0)
                nameFilters.Add("*.*");

            InitializeDialog(pathOfStartupDirectory, nameFilters, nameFilters[0], DirectoryFilterChoice.DirectoryFilterInFilterList);
            
            return ShowView();
        }

        /// <summary>
        /// Opens the dialog for importing multiple files with two selectable filters
        /// </summary>
        /// <param name="pathOfStartupDirectory"></param>
        /// <param name="selection1Text"></param>
        /// <param name="selection2Text"></param>
        /// <param name="selection1Filter"></param>
        /// <param name="selection2Filter"></param>
        /// <param name="selection1Mode"></param>
        /// <param name="selection2Mode"></param>
        /// <param name="directoryFilterMode"></param>
        /// <returns></returns>
        public MessageBoxResult ShowDialog(string pathOfStartupDirectory, string selection1Text, string selection2Text, string selection1Filter, string selection2Filter, System.Windows.Controls.DataGridSelectionMode selection1Mode, System.Windows.Controls.DataGridSelectionMode selection2Mode, DirectoryFilterChoice directoryFilterMode)
        {
            IsInExportMode = false;
            ImportMultipleFiles = true;

            InitializeDialog(pathOfStartupDirectory, new List<string> { selection1Filter, selection2Filter}, selection1Filter, directoryFilterMode);
            Selection1Text = selection1Text;
            Selection2Text = selection2Text;

            if (directoryFilterMode == DirectoryFilterChoice.DirectoryFilterInFilterList)
            {
                Selection3Text = Labels.AllFiles;
                IsSelection3Visible = true;
            }

            _selection1Filter = selection1Filter;
            _selection2Filter = selection2Filter;
            _comboFilter = selection1Filter + selection2Filter;
            _folderDataSelectionMode = selection1Mode;
            _fileDataSelectionMode = selection2Mode;

            Selection1Selected = true;

            ButtonText = _importFolderButtonText;
            DialogTitle = _defaultDialogTitle;

            return ShowView();
        }
        #endregion

        /// <summary>
        /// Chexk if file exists in case of ExportDialog
        /// </summary>
        /// <returns>true / false</returns>
        private bool CheckIfFileExistsInExportCase()
        {
            var result = true;
            foreach (ItemInfo itemInfo in ItemInfos)
            {
                if (NameContext.FileName.Equals(CutoffFileEnding(itemInfo.FileOrDirectoryName), StringComparison.OrdinalIgnoreCase))
                {
                    IConfirmationDialog _cfd = Resolve<IConfirmationDialog>();
                    MessageBoxResult msgResult = _cfd.ShowDialog(Labels.FileOrDirectoryChooseDialog_Export_FileAlreadyExists_lbl, 
                                           StringFormatter.Format(Labels.FileOrDirectoryChooseDialog_Export_FileAlreadyExists_msg, NameContext.FileName), 
                                           MessageBoxButton.YesNo);
                    result = msgResult.Equals(MessageBoxResult.Yes);
                    break;
                }
            }

            return result;
        }

        protected override bool IsValidationActive()
        {
            return true;
        }

        private void OnFileNameContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Sets the details for the models boolean selection properties
        /// </summary>
        /// <param name="dataGridSelectionMode"> defines the selectionmode on the UI DataGrid </param>
        /// <param name="filter"> filter to initiate </param>
        /// <param name="selectedFilterValue"> this is the selected string of the filter </param>
        /// <param name="textForbutton"> defines the text on user interface of the open folder / import folder button </param>
        private void SetDetails(DataGridSelectionMode dataGridSelectionMode, List<string> filter, string selectedFilterValue, string textForbutton)
        {
            SelectionMode = dataGridSelectionMode;
            ItemTypeFilterList.Clear();
            ItemTypeFilterList.AddRange(filter);
            SelectedItemTypeFilter = selectedFilterValue;
            SelectedItemInfo = null;
            ButtonText = textForbutton;
            ReevaluateCommandsCanExecute();
        }
        #endregion
    }
}
