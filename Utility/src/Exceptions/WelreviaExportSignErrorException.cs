/*
 * An exception type that derives straight from WelreviaException rather than WelreviaUserException
 * and adds no fields; every constructor forwards its arguments to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Welrevia.Utility.Exceptions
{
    [Serializable]
    public class WelreviaExportSignErrorException : WelreviaException
    {
        public WelreviaExportSignErrorException()
        {
        }

        /// <summary>
        /// Rebuilds the exception during deserialization, which the Serializable attribute on the
        /// class permits.
        /// </summary>
        protected WelreviaExportSignErrorException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }

        public WelreviaExportSignErrorException(string message)
            : base(message) { }

        public WelreviaExportSignErrorException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
