namespace Welrevia.Infrastructure.GlobalDialogs.LoadDialog
{
    using System;

    /// <summary>
    /// A file that the load dialog offers.
    /// </summary>
    public class LoadDialogFileListEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadDialogFileListEntry"/> class.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="creationDate">The creation date of the file.</param>
        /// <param name="isRalsatraPropertySet">True if the file has the Ralsatra property.</param>
        public LoadDialogFileListEntry(string fileName, DateTime creationDate, bool isRalsatraPropertySet)
        {
            this.FileName = fileName;
            this.CreationDate = creationDate;
            this.IsRalsatraPropertySet = isRalsatraPropertySet;
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Gets the creation date of the file.
        /// </summary>
        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the file has the Ralsatra property.
        /// </summary>
        public bool IsRalsatraPropertySet { get; private set; }
    }
}
