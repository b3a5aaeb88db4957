/*
 * Backs a modal file-picking dialog. ShowDialog copies the caller's entries into a private list,
 * resets the name and date filters so they span from the oldest entry through today, and fills the
 * filtered collection the view shows before calling ShowView. While the dialog is open, a
 * PropertyChanged handler re-runs the filter when the filter text or either date changes, and
 * refreshes the OK command when the selection changes. The handler is detached before ShowDialog
 * returns. OK with a selection copies that entry's file name into SelectedFileName, OK without one
 * becomes Cancel, and any non-OK result clears SelectedFileName.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using Welrevia.Utility;
using Welrevia.Infrastructure.BaseClasses;
using Loc = Welrevia.Infrastructure.Resources.Labels;
using Unity;
using Welrevia.Infrastructure.Interfaces.GlobalDialogs;

namespace Welrevia.Infrastructure.GlobalDialogs.LoadDialog
{
    public class LoadDialogViewModel : ModalDialogViewModelBase, ILoadDialog
    {
        #region Constructors
        /// <summary>
        /// Links view and view model both ways: the view receives this instance as its ViewModel,
        /// and the view becomes this dialog's View.
        /// </summary>
        public LoadDialogViewModel( ILoadDialogView view, IUnityContainer container )
            : base( container )
        {
            view.ViewModel = this;
            View = view;
        }
        #endregion

        #region Properties
        public string MessageLine
        {
            get { return m_messageLine; }
            private set
            {
                if (m_messageLine != value)
                {
                    m_messageLine = value;
                    OnPropertyChanged(n_messageLine);
                }
            }
        }

        public string FileColumnHeader
        {
            get { return m_fileLabel; }
            private set
            {
                if (m_fileLabel != value)
                {
                    m_fileLabel = value;
                    OnPropertyChanged(n_fileLabel);
                }
            }
        }
        
        /// <summary>
        /// Starts false and is only ever set to true, in ShowDialog, when an entry has
        /// IsRalsatraPropertySet.
        /// </summary>
        public bool HasRalsatraEntries
        {
            get { return m_hasRalsatraEntries; }
            private set
            {
                if (m_hasRalsatraEntries != value)
                {
                    m_hasRalsatraEntries = value;
                    OnPropertyChanged( n_hasRalsatraEntries );
                }
            }
        }

        public string SelectedFileName
        {
            get { return m_selectedFileName; }
            set
            {
                if (value != m_selectedFileName)
                {
                    m_selectedFileName = value;
                    OnPropertyChanged( n_selectedFileName );
                }
            }
        }
        
        /// <summary>
        /// Stays null until the first ShowDialog creates it; after that the same instance is
        /// cleared and refilled in place, and the private setter raises no change notification.
        /// </summary>
        public ObservableCollection<LoadDialogFileListEntry> FilteredLoadListEntries
        {
            get { return m_filteredLoadListEntries; }
            private set { m_filteredLoadListEntries = value; }
        }

        public LoadDialogFileListEntry SelectedFile
        {
            get { return m_selectedFile; }
            set
            {
                if (value != m_selectedFile)
                {
                    m_selectedFile = value;
                    OnPropertyChanged(n_selectedFile);
                }
            }
        }

        public string FilterText
        {
            get { return m_filterText; }
            set
            {
                if (m_filterText != value)
                {
                    m_filterText = value;
                    OnPropertyChanged( n_filterText );
                }
            }
        }

        public DateTime DateFrom
        {
            get { return m_dateFrom; }
            set
            {
                if (m_dateFrom != value)
                {
                    m_dateFrom = value;
                    OnPropertyChanged( n_dateFrom );
                }
            }
        }

        /// <summary>
        /// The stored value is the assigned value plus 23:59:59, so a midnight date makes the upper
        /// bound inclusive of that whole day. Because the check compares the raw value with the
        /// stored one, assigning the same midnight date again still counts as a change and raises
        /// PropertyChanged.
        /// </summary>
        public DateTime DateTo
        {
            get { return m_dateTo; }
            set
            {
                if (m_dateTo != value)
                {
                    // set time to end of day
                    m_dateTo = value.Add( new TimeSpan( 23, 59, 59 ) );
                    OnPropertyChanged( n_dateTo );
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Uses the localized default label for the file name column header.
        /// </summary>
        public MessageBoxResult ShowDialog( IEnumerable<LoadDialogFileListEntry> fileListEntries, string caption )
        {
            return ShowDialog( fileListEntries, caption, Loc.LoadDialog_DefaultFileNameColumnHeader );
        }

        /// <summary>
        /// The fileListEntries argument must not be null, since it is enumerated directly. The
        /// returned result is OK only when a file was selected.
        /// </summary>
        public MessageBoxResult ShowDialog( IEnumerable<LoadDialogFileListEntry> fileListEntries, string caption, string fileLabel )
        {
            MessageLine = caption;
            FileColumnHeader = fileLabel;

            // Both lists are created on the first call only; later calls reuse them, and the view
            // keeps its binding to the same filtered collection.
            if (null == m_loadListEntries)
            {
                m_loadListEntries = new List<LoadDialogFileListEntry>();
                FilteredLoadListEntries = new ObservableCollection<LoadDialogFileListEntry>();
            }
            m_loadListEntries.Clear();
            foreach (LoadDialogFileListEntry entry in fileListEntries)
            {
                if (entry.IsRalsatraPropertySet)
                {
                    HasRalsatraEntries = true;
                }
                m_loadListEntries.Add( entry );
            }
            
            // Filters are reset before the handler is attached, so those resets do not each
            // trigger a refilter; one explicit FilterListEntries call fills the list instead.
            InitializeFilters();
            FilterListEntries();
            this.PropertyChanged += LoadDialogViewModel_PropertyChanged;
            MessageBoxResult result = ShowView();
            if (MessageBoxResult.OK == result)
            {
                if (null != SelectedFile)
                {
                    SelectedFileName = SelectedFile.FileName;
                }
                else
                {
                    // OK with nothing selected is reported as Cancel, and SelectedFileName keeps
                    // its previous value.
                    result = MessageBoxResult.Cancel;
                }
            }
            else
            {
                SelectedFileName = null;
            }
            // Detaching here keeps repeated ShowDialog calls from stacking duplicate handlers.
            this.PropertyChanged -= LoadDialogViewModel_PropertyChanged;
            return result;
        }
        
        /// <summary>
        /// Active only between subscription and unsubscription in ShowDialog. It keeps the OK
        /// button in step with the selection and reapplies the filter after each name or date
        /// filter edit.
        /// </summary>
        private void LoadDialogViewModel_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            if (n_selectedFile.Equals( e.PropertyName ))
            {
                OkayCommand.RaiseCanExecuteChanged();
            }
            if (n_dateFrom.Equals( e.PropertyName ) || n_dateTo.Equals( e.PropertyName ) || n_filterText.Equals( e.PropertyName ))
            {
                FilterListEntries();
            }
        }

        /// <summary>
        /// Enables OK only while an entry is selected.
        /// </summary>
        protected override bool OnOkayCommandCanExecute( EmptyCommandArgument empty )
        {
            return (null != SelectedFile);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// DateFrom ends at the earliest CreationDate, keeping its time of day, but never later
        /// than today. DateTo ends at today 23:59:59. For example, entries created 3 and 10 days
        /// ago give DateFrom equal to the older entry's timestamp. Entries dated after today are
        /// hidden until DateTo is changed.
        /// </summary>
        private void InitializeFilters()
        {
            FilterText = "";
            DateFrom = DateTime.Today;
            DateTo = DateTime.Today;
            foreach (LoadDialogFileListEntry entry in m_loadListEntries)
            {
                if (DateFrom.CompareTo( entry.CreationDate ) > 0)
                {
                    DateFrom = entry.CreationDate;
                }
            }
        }
        
        private void FilterListEntries()
        {
            if (null == m_loadListEntries)
            {
                return;
            }


            // unable to use a standard wildcard of '*', as it's considered an illegal character in an auto-generated file name.
            // Instead, adjust the '*' to become '.*' which has the regex "ZeroOrMore of any character" functionality.
            // Escape the '.' character, and the whole string first, so that the filter text has regex functionality inside of it.
            string pattern = "^" + Regex.Escape( FilterText ).Replace( @"\.", "." ).Replace( @"\*", ".*?" ) + "$";
            // Example: FilterText "run*.xml" escapes to run\*\.xml and becomes ^run.*?.xml$. Here
            // '*' matches any run of characters, '.' matches any single character, and characters
            // such as '?' stay literal. The match is case-insensitive and must cover the whole
            // file name.
            Regex regex = new Regex( pattern, RegexOptions.IgnoreCase );

            FilteredLoadListEntries.Clear();
            foreach (LoadDialogFileListEntry entry in m_loadListEntries)
            {
                // An empty filter text skips name matching entirely, so the pattern "^$" is never
                // used.
                if (!string.IsNullOrEmpty( FilterText ) && !(regex.IsMatch(entry.FileName)))
                {
                    continue;
                }
                // Both date bounds are inclusive: an entry whose CreationDate equals DateFrom or
                // DateTo stays in the list.
                if (DateFrom.CompareTo( entry.CreationDate ) > 0)
                {
                    continue;
                }
                if (DateTo.CompareTo( entry.CreationDate ) < 0)
                {
                    continue;
                }
                FilteredLoadListEntries.Add( entry );
            }
        }
        #endregion

        #region Private Data
        /// <summary>
        /// These names are passed to OnPropertyChanged and compared in the PropertyChanged handler,
        /// so each must match its property name exactly.
        /// </summary>
        private const string n_messageLine = "MessageLine";
        private const string n_fileLabel = "FileColumnHeader";
        private const string n_hasRalsatraEntries = "HasRalsatraEntries";
        private const string n_selectedFileName = "SelectedFileName";
        private const string n_selectedFile = "SelectedFile";
        private const string n_filterText = "FilterText";
        private const string n_dateFrom = "DateFrom";
        private const string n_dateTo = "DateTo";

        private List<LoadDialogFileListEntry> m_loadListEntries;
        private string m_messageLine;
        private LoadDialogFileListEntry m_selectedFile;
        private string m_selectedFileName;
        private string m_fileLabel;
        private bool m_hasRalsatraEntries;
        private string m_filterText;
        private DateTime m_dateFrom;
        private DateTime m_dateTo;
        private ObservableCollection<LoadDialogFileListEntry> m_filteredLoadListEntries;
        #endregion
    }
}
