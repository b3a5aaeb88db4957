using System;

namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// The ExceptionOutputModes enumeration.
    /// </summary>
    [Flags]
    public enum ExceptionOutputModes
    {
        /// <summary>
        /// None of MessageText, ClassName, StackTrace and Header will be returned.
        /// </summary>
        None = 0,
        /// <summary>
        /// Message text of the encapsulated exception will be returned.
        /// </summary>
        MessageText = 1,
        /// <summary>
        /// Class name of the encapsulated exception will be returned.
        /// </summary>
        ClassName = 2,
        /// <summary>
        /// Stack trace of the encapsulated exception will be returned.
        /// </summary>
        StackTrace = 4,
        /// <summary>
        /// Header will be returned.
        /// </summary>
        Header = 8,
        /// <summary>
        /// Message text and class name of the encapsulated exception will be returned.
        /// </summary>
        MessageTextAndClassName = MessageText | ClassName,
        /// <summary>
        /// Message text, class name, and stack trace of the encapsulated exception
        /// will be returned.
        /// </summary>
        MessageTextAndClassNameAndStackTrace = MessageText | ClassName | StackTrace,
        /// <summary>
        /// Message text, class name, header, and stack trace of the encapsulated exception
        /// will be returned.
        /// </summary>
        MessageTextAndClassNameAndHeaderAndStackTrace = MessageText | ClassName | StackTrace | Header
    }
}
