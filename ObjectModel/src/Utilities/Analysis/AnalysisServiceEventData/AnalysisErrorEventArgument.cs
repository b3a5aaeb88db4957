using System;
using System.Security.Permissions;
using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Exceptions;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData
{
    /// <summary>
    /// The analysis error event argument.
    /// </summary>
    public class AnalysisErrorEventArgument : AnalysisEventArgumentBase
    {
        #region Private members

        private WelreviaAnalysisServiceException itsException;
        #endregion

        #region Con-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisErrorEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">the handle id</param>
        /// <param name="exception">the welrevia exception occurred</param>
        public AnalysisErrorEventArgument(long handleId, WelreviaAnalysisServiceException exception) : base(handleId)
        {
            this.itsException = exception;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Exception.
        /// </summary>
        public WelreviaAnalysisServiceException Exception
        {
            get { return this.itsException; }
        }
        #endregion

    }
}
