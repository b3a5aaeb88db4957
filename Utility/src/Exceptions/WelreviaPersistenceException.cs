namespace Welrevia.Utility.Exceptions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// An exception for all problems while persisting objects into a data store.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaPersistenceException : WelreviaException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaPersistenceException" /> class.
        /// </summary>
        public WelreviaPersistenceException()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaPersistenceException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaPersistenceException" /> class.
        /// </summary>
        /// <param name="serializationInfo">
        /// Provided by the framework.
        /// </param>
        /// <param name="streamingContext">
        /// Provided by the framework.
        /// </param>
        protected WelreviaPersistenceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaPersistenceException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaPersistenceException" /> class.
        /// </summary>
        /// <param name="message">
        /// The message of the exception.
        /// </param>
        public WelreviaPersistenceException(string message)
            : base(message)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaPersistenceException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaPersistenceException" /> class.
        /// </summary>
        /// <param name="message">
        /// The message of the exception.
        /// </param>
        /// <param name="innerException">
        /// Another exception that needs to be wrapped.
        /// </param>
        public WelreviaPersistenceException(string message, Exception innerException)
            : base(message, innerException)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaPersistenceException));
        }
        #endregion Constructors
    }
}
