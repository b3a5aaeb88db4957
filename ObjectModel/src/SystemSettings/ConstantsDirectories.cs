namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using System.Collections.Generic;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The default directories of the system constants.
    /// </summary>
    [Serializable]
    public class ConstantsDirectories : ModelBase
    {
        private readonly WelreviaObservableList<DirectoryTableEntry> directoryTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstantsDirectories"/> class.
        /// </summary>
        public ConstantsDirectories()
        {
            this.directoryTable = new WelreviaObservableList<DirectoryTableEntry>(new List<DirectoryTableEntry>());
        }

        /// <summary>
        /// Gets the default directories.
        /// </summary>
        public WelreviaObservableList<DirectoryTableEntry> DirectoryTable
        {
            get { return this.directoryTable; }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ConstantsDirectories"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ConstantsDirectories DeepClone()
        {
            return (ConstantsDirectories)this.Clone();
        }
    }
}
