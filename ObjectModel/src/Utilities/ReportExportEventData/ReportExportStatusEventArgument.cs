using System.ComponentModel;

namespace Welrevia.ObjectModel.Models.Utilities.ReportExportEventData
{
    /// <summary>
    /// Class for additional parameters that will be passed to the ReportProgressChanged event.
    /// </summary>
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    public class ReportExportStatusEventArgument
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ReportExportStatusEventArgument class.
        /// </summary>
        /// <param name="numberOfStepsCompleted">The number of processing steps completed.</param>
        /// <param name="totalNumberOfSteps">The total number of processing steps.</param>
        public ReportExportStatusEventArgument(int numberOfStepsCompleted, int totalNumberOfSteps)
        {
            LicenseManager.Validate(typeof(ReportExportStatusEventArgument));

            NumberOfStepsCompleted = numberOfStepsCompleted;
            TotalNumberOfSteps = totalNumberOfSteps;
        }

        #endregion

        #region Fields

        private int numberOfStepsCompleted;

        #endregion

        #region Property

        /// <summary>
        /// Gets the number of processing steps that have been completed.
        /// </summary>
        public int NumberOfStepsCompleted
        {
            get
            {
                return numberOfStepsCompleted;
            }

            private set
            {
                numberOfStepsCompleted = value;
            }
        }

        private int totalNumberOfSteps;
        /// <summary>
        /// Gets the total number of steps that have to be passed for the status of the background process to be completed.
        /// </summary>
        public int TotalNumberOfSteps
        {
            get
            {
                return totalNumberOfSteps;
            }

            private set
            {
                totalNumberOfSteps = value;
            }
        }

        #endregion
    }
}
