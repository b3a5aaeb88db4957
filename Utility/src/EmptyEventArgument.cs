namespace Welrevia.Utility
{
    /// <summary>
    /// Defines an empty event argument which cannot be subclassed.
    /// </summary>
    public sealed class EmptyEventArgument
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="EmptyEventArgument"/> class from being created.
        /// This class cannot be instantiated.
        /// </summary>
        private EmptyEventArgument()
        {
        }

        /// <summary>
        /// Gets an instance of the <see cref="EmptyEventArgument"/>.
        /// </summary>
        public static EmptyEventArgument Empty
        {
            get
            {
                // Each access creates a new instance, so two values taken from Empty are never the
                // same reference.
                return new EmptyEventArgument();
            }
        }
    }
}
