using System;
using Welrevia.ObjectModel.Models.Utilities.Analysis.AnalysisServiceEventData;
using Welrevia.Utility.Exceptions;

namespace Welrevia.ObjectModel.Models.Utilities.Analysis.CalibrationServiceEventData
{
    /// <summary>
    /// The calibration analysis error event argument.
    /// </summary>
    public class CalibrationAnalysisErrorEventArgument : AnalysisEventArgumentBase
    {
        #region Private members

        /// <summary>
        /// Fixed at construction with no setter, so every handler sees the same exception.
        /// </summary>
        private WelreviaCalibrationServiceException itsException;
        #endregion

        #region Con-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationAnalysisErrorEventArgument"/> class.
        /// </summary>
        /// <param name="handleId">the handle id</param>
        /// <param name="exception">the welrevia exception occurred</param>
        public CalibrationAnalysisErrorEventArgument(long handleId, WelreviaCalibrationServiceException exception) : base(handleId)
        {
            // Stored as passed with no null check, so handlers should not assume Exception is set.
            this.itsException = exception;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Exception.
        /// </summary>
        public WelreviaCalibrationServiceException Exception
        {
            get { return this.itsException; }
        }
        #endregion

    }
}
