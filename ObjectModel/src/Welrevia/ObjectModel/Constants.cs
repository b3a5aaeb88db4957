namespace Welrevia.ObjectModel
{
    /// <summary>
    /// Constant keys of the object model.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The directory types of <see cref="Models.SystemSettings.DirectoryTableEntry"/>.
        /// </summary>
        public static class DirectoryTableEntry
        {
            /// <summary>
            /// The folder that results are transferred to when they are saved in the network folder.
            /// </summary>
            public const string DATA_TRANSFER_FOLDER = Models.SystemSettings.Settings.NetworkFolder;
        }
    }
}
