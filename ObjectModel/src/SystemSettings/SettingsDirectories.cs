/*
 * Holds the directory settings as two observable lists of directory entries and a flag for saving
 * to a network folder, with lookup of a path by directory type and validation of every entry. Only
 * DirectoryTable is written by XML serialization, because DisplayDirectoryTable is marked
 * XmlIgnore. During validation, SaveInNetworkFolder is copied into each data transfer folder entry
 * before that entry validates itself, so the flag decides whether that folder counts as included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Utility.Collections;
using Welrevia.ObjectModel.Resources;


namespace Welrevia.ObjectModel.Models.SystemSettings
{
    /// <summary>
    /// SettingsDirectories Class
    /// </summary>
    [Serializable]
    public class SettingsDirectories : ModelBase
    {
        #region File Scope Data Members
        /// <summary>
        /// Persisted entries; GetDirectoryPath searches only this list.
        /// </summary>
        private WelreviaObservableList<DirectoryTableEntry> directoryTable;
        /// <summary>
        /// Not written by XML serialization, but validated under the same data transfer folder rule
        /// as DirectoryTable.
        /// </summary>
        private WelreviaObservableList<DirectoryTableEntry> displayDirectoryTable;
        private bool saveInNetworkFolder;
        #endregion
        /// <summary>
        /// Constructor of SettingsDirectories
        /// </summary>
        public SettingsDirectories()
        {
            // Both lists start empty rather than null, so the foreach loops in GetDirectoryPath
            // and ComplexValidation can run on a new instance.
            this.directoryTable = new WelreviaObservableList<DirectoryTableEntry>(new List<DirectoryTableEntry>());
            this.displayDirectoryTable = new WelreviaObservableList<DirectoryTableEntry>(new List<DirectoryTableEntry>());
        }

        /// <summary>
        /// Gets the SettingsDirectories DirectoryTable
        /// </summary>
        public WelreviaObservableList<DirectoryTableEntry> DirectoryTable
        {
            get
            {
                return this.directoryTable;
            }
        }

        /// <summary>
        /// Gets the SettingsDirectories DisplayDirectoryTable
        /// </summary>
        [XmlIgnore]
        public WelreviaObservableList<DirectoryTableEntry> DisplayDirectoryTable
        {
            get
            {
                return this.displayDirectoryTable;
            }
        }

        /// <summary>
        /// Gets or sets the SettingsDirectories SaveInNetworkFolder
        /// </summary>
        public bool SaveInNetworkFolder
        {
            get
            {
                return this.saveInNetworkFolder;
            }

            set
            {
                // Returning early skips the PropertyChanged notification when the value does not
                // change.
                if (this.saveInNetworkFolder == value)
                {
                    return;
                }

                this.saveInNetworkFolder = value;
                this.OnPropertyChanged("SaveInNetworkFolder");
            }
        }

        /// <summary>
        /// Fully deep clones itself
        /// </summary>
        /// <returns>Cloned instance</returns>
        public SettingsDirectories DeepClone()
        {
            return (SettingsDirectories)this.Clone();
        }

        /// <summary>
        /// Get the SettingsDirectories DirectoryPath with DirectoryType
        /// </summary>
        /// <param name="directoryType">string</param>
        /// <returns>string</returns>
        public string GetDirectoryPath(string directoryType)
        {
            // Linear scan with case-sensitive string equality; if two entries share a type, the
            // first one's path is returned.
            foreach (DirectoryTableEntry entries in this.DirectoryTable)
            {
                if (entries.DirectoryType == directoryType)
                {
                    return entries.DirectoryPath;
                }
            }

            // Also returned for an empty table, so callers must handle null.
            return null;
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            // While Lims.IsActive is true, no validation runs here, not even the base checks, so
            // nothing is added to results.
            if (Lims.IsActive)
            {
                return;
            }

            base.ComplexValidation(results);

            foreach (DirectoryTableEntry entry in this.DirectoryTable)
            {
                // The flags are set before entry.Validate so the entry is checked against the
                // current SaveInNetworkFolder; for example, false makes the folder non-optional
                // but not included. Validation therefore changes the entries.
                if (entry.DirectoryType == Constants.DirectoryTableEntry.DATA_TRANSFER_FOLDER)
                {
                    entry.IsOptionalDirectory = false;
                    entry.IsOptionalDirectoryIncluded = this.SaveInNetworkFolder;
                }
                results.AddAllResults(entry.Validate());
            }

            // Errors from this list are appended to the same results as those from DirectoryTable.
            foreach (DirectoryTableEntry entry in this.DisplayDirectoryTable)
            {
                if (entry.DirectoryType == Constants.DirectoryTableEntry.DATA_TRANSFER_FOLDER)
                {
                    entry.IsOptionalDirectory = false;
                    entry.IsOptionalDirectoryIncluded = this.SaveInNetworkFolder;
                }
                results.AddAllResults(entry.Validate());
            }
        }
    }
}
