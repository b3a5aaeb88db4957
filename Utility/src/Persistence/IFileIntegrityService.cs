namespace Welrevia.Utility.Persistence
{
    /// <summary>
    /// CalculateFileInfo produces the value and WrapFileInfo puts it into wrapped form.
    /// ApplyFileInfo reads it back from the file and validates it.
    /// </summary>
    public interface IFileIntegrityService
    {
        /// <summary>
        /// Extracts the FileInfo and Finalized information from the file, validates it and 
        /// returns it as a FileInfo object.
        /// </summary>
        FileIntegrityInfo ApplyFileInfo(string fileName);

        /// <summary>
        /// Calculates the fileinfo based on the passed files content.
        /// </summary>
        string CalculateFileInfo(string fileName);

        /// <summary>
        /// Wraps the passed string. Makes sure the passed string is in a valid wrapped format.
        /// </summary>
        string WrapFileInfo(string fileInfo);
    }
}
