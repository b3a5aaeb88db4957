namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    /// <summary>
    /// A row of the file-or-folder list: a folder or a file of the current folder.
    /// </summary>
    public class ItemInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemInfo"/> class.
        /// </summary>
        /// <param name="fileOrDirectoryName">The name of the file or folder, without its path.</param>
        /// <param name="fileOrDirectoryType">The type text (folder or file).</param>
        /// <param name="changed">The date of the last change, as text.</param>
        public ItemInfo(string fileOrDirectoryName, string fileOrDirectoryType, string changed)
        {
            this.FileOrDirectoryName = fileOrDirectoryName;
            this.FileOrDirectoryType = fileOrDirectoryType;
            this.Changed = changed;
        }

        /// <summary>
        /// Gets the name of the file or folder, without its path.
        /// </summary>
        public string FileOrDirectoryName { get; private set; }

        /// <summary>
        /// Gets the type text (folder or file).
        /// </summary>
        public string FileOrDirectoryType { get; private set; }

        /// <summary>
        /// Gets the date of the last change, as text.
        /// </summary>
        public string Changed { get; private set; }
    }
}
