namespace Welrevia.Utility.Exceptions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// An exception for a result that already exists.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(Licensing.InternalLicenseProvider))]
    public class WelreviaResultExistsException : WelreviaException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaResultExistsException" /> class.
        /// </summary>
        public WelreviaResultExistsException()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaResultExistsException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaResultExistsException" /> class.
        /// </summary>
        /// <param name="serializationInfo">
        /// Provided by the framework.
        /// </param>
        /// <param name="streamingContext">
        /// Provided by the framework.
        /// </param>
        protected WelreviaResultExistsException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaResultExistsException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaResultExistsException" /> class.
        /// </summary>
        /// <param name="message">
        /// The message of the exception.
        /// </param>
        public WelreviaResultExistsException(string message)
            : base(message)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaResultExistsException));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaResultExistsException" /> class.
        /// </summary>
        /// <param name="message">
        /// The message of the exception.
        /// </param>
        /// <param name="innerException">
        /// Another exception that needs to be wrapped.
        /// </param>
        public WelreviaResultExistsException(string message, Exception innerException)
            : base(message, innerException)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(WelreviaResultExistsException));
        }
        #endregion Constructors
    }
}
