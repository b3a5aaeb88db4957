namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// Shows the help file of the application.
    /// </summary>
    public interface IHelpWrapper
    {
        /// <summary>
        /// Gets the help file shown by default.
        /// </summary>
        string DefaultHelpFile { get; }

        /// <summary>
        /// Gets the topic shown by default.
        /// </summary>
        string DefaultTopic { get; }

        /// <summary>
        /// Finds the help file for the current culture and sets the default topic.
        /// </summary>
        /// <param name="helpPath">The folder of the help files.</param>
        /// <param name="helpFile">The name of the help file.</param>
        /// <param name="helpTopic">The default topic.</param>
        void Initialize(string helpPath, string helpFile, string helpTopic);

        /// <summary>
        /// Shows the help file.
        /// </summary>
        void ShowHelp();

        /// <summary>
        /// Shows a topic of the default help file.
        /// </summary>
        /// <param name="topicId">The topic.</param>
        void ShowHelpTopic(string topicId);

        /// <summary>
        /// Shows a topic of a help file.
        /// </summary>
        /// <param name="topicId">The topic.</param>
        /// <param name="fileName">The help file.</param>
        void ShowHelpTopic(string topicId, string fileName);

        /// <summary>
        /// Shows the contents of the help file.
        /// </summary>
        void ShowHelpContents();

        /// <summary>
        /// Shows the index of the help file.
        /// </summary>
        /// <param name="start">The index entry to start with.</param>
        void ShowHelpIndex(string start);
    }
}
