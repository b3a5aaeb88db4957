using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Welrevia.Utility
{
    /// <summary>
    /// Provides particular functionalities of an event argument whose communication is cancelable.
    /// </summary>
    public class CancelEventArgument
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CancelEventArgument"/> class.
        /// </summary>
        protected CancelEventArgument() {
        }

        /// <summary>
        /// Gets the cancel event argument.
        /// </summary>
        public static CancelEventArgument Argument
        {
            get
            {
                // Each access creates a new instance, so canceling one argument never affects
                // another; a cached shared instance would carry its cancel state over to later
                // events.
                return new CancelEventArgument();
            }
        }

        /// <summary>
        /// Cancels the argument.
        /// </summary>
        public void Cancel()
        {
            // Cancel cannot be undone, because the setter is private and nothing sets it back.
            this.IsCanceled = true;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is canceled.
        /// </summary>
        /// <value><c>true</c> if this instance is canceled; otherwise, <c>false</c>.</value>
        public bool IsCanceled { get; private set; }

        #endregion
    }
}
