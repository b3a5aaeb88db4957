using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Threading;

using Welrevia.Utility;
using Welrevia.Utility.Resources;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// The base class for all Welrevia exceptions.
    /// </summary>
    [Serializable]
    public class WelreviaException : Exception
    {
        #region Constructors / destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaException"/> class.
        /// </summary>
        public WelreviaException() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaException"/> class.
        /// </summary>
        protected WelreviaException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaException"/> class.
        /// </summary>
        public WelreviaException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaException"/> class.
        /// </summary>
        public WelreviaException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        /// <returns>
        /// A string representation of the current exception. Do not assume that the retrieved string is formatted 
        /// in a particular way. For more details about the format of the retrieved string, have a look at the 
        /// <see cref="ToString(Exception,ExceptionOutputModes)" /> method in <see cref="WelreviaException" />.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public override string ToString()
        {
            // The default output includes every part: header, message, class name and stack trace.
            return ToString(this, ExceptionOutputModes.MessageTextAndClassNameAndHeaderAndStackTrace);
        }

        /// <summary>
        /// Returns a string representation of the current exception.
        /// </summary>
        /// <param name="mode">The output mode. Specify exactly the parts to be included in the output.</param>
        /// <returns>
        /// A string representation of the current exception. Do not assume that the retrieved string is formatted 
        /// in a particular way. For more details about the format of the retrieved string, have a look at the 
        /// <see cref="ToString(Exception,ExceptionOutputModes)" /> method in <see cref="WelreviaException" />.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public string ToString(ExceptionOutputModes mode)
        {
            return ToString(this, mode);
        }

        /// <summary>
        /// Returns a string representation of the current exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="mode">The output mode. Specify exactly the parts to be included in the output.</param>
        /// <returns>
        /// A string representation of the current exception. Do not assume that the retrieved string is formatted 
        /// in a particular way. For more details about the format of the retrieved string, have a look at the 
        /// <see cref="ToString(Exception,ExceptionOutputModes)" /> method.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public static string ToString(Exception ex, ExceptionOutputModes mode)
        {
            // This entry point always treats ex as the outermost exception, so the header is
            // written if the mode asks for it.
            return ToString(ex, mode, false);
        }

        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="innerException">Indicates whether <paramref name="ex"/> is an inner exception</param>
        /// <param name="mode">The output mode. Specify exactly the parts to be included in the output.</param>
        /// <returns>
        /// A string representation of the current exception. Do not assume that the retrieved string is formatted 
        /// in a particular way. For more details about the format of the retrieved string, have a look at the 
        /// <see cref="ToString(Exception,ExceptionOutputModes)" /> method in <see cref="WelreviaException" />.
        /// </returns>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "FileVersionInfo only used in DEBUG.")]
        public static string ToString(Exception ex, ExceptionOutputModes mode, bool innerException) {
            StringBuilder text = new StringBuilder();

            // The header is written only for the outermost exception; recursive calls pass true,
            // so it appears once per chain.
            if ((mode & ExceptionOutputModes.Header) != 0 && !innerException)
            {
                Version version = VersionInfo.GetVersion();

                // The header text needs placeholders {0} to {15} for these 16 arguments in this
                // order; reordering or dropping an argument shifts every later field.
                text.AppendFormat(CultureInfo.InvariantCulture, Messages.WelreviaException_Header, Assembly.GetExecutingAssembly().Location,
                                  AppDomain.CurrentDomain.FriendlyName, Thread.CurrentThread.ManagedThreadId, Thread.CurrentPrincipal.Identity.Name,
                                  Environment.WorkingSet, Thread.CurrentThread.CurrentCulture.DisplayName, Thread.CurrentThread.CurrentUICulture.DisplayName, 
                                  version.Major, version.Minor, version.Build, version.Revision, Environment.OSVersion.VersionString, 
                                  Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build, Environment.Version.Revision);
                text.Append(Environment.NewLine);
            }

            // In pure MessageText mode, a message equal to the inner exception's is skipped
            // because the recursion prints it anyway; any other flag combination always prints it.
            if ((mode & ExceptionOutputModes.MessageText) != 0)
                if (mode != ExceptionOutputModes.MessageText || ex.InnerException == null || ex.Message != ex.InnerException.Message)
                {
                    // A separator is added only after earlier text, so the output never starts
                    // with a blank line.
                    if (text.Length > 0)
                        text.Append(Environment.NewLine);

                    text.Append(ex.Message);
                }

            if ((mode & ExceptionOutputModes.ClassName) != 0) {

                if (text.Length > 0)
                    text.Append(Environment.NewLine);

                text.Append(ex.GetType().FullName);
            }

            if ((mode & ExceptionOutputModes.StackTrace) != 0)
            {
                if (text.Length > 0)
                    text.Append(Environment.NewLine);

                // StackTrace is null for an exception that was never thrown, and appending null
                // adds nothing.
                text.Append(ex.StackTrace);
            }

            Exception inner = ex.InnerException;

            if (inner != null) {
                // A blank line separates each level of the chain, e.g. mode ClassName on A
                // wrapping B yields "A", an empty line, then "B".
                if (text.Length > 0) {
                    text.Append(Environment.NewLine);
                    text.Append(Environment.NewLine);
                }

                // The recursion walks the whole InnerException chain with the same mode, one level
                // per call.
                text.Append(ToString(inner, mode, true));
            }

            return text.ToString();
        }

        #endregion
    }
}
