namespace Welrevia.Utility
{
    /// <summary>
    /// Defines an empty command argument for commands that take no parameter. It cannot be subclassed.
    /// </summary>
    public sealed class EmptyCommandArgument
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="EmptyCommandArgument"/> class from being created.
        /// </summary>
        private EmptyCommandArgument()
        {
        }

        /// <summary>
        /// Gets an instance of the <see cref="EmptyCommandArgument"/>.
        /// </summary>
        public static EmptyCommandArgument Empty
        {
            get
            {
                return new EmptyCommandArgument();
            }
        }
    }
}
