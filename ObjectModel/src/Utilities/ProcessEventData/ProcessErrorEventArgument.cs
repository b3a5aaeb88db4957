using System.ComponentModel;

namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData {
    /// <summary>
    /// Event argument for events that signal an error.
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class ProcessErrorEventArgument {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="errorMessage">Fully localised error message.</param>
        /// <param name="resultName">internal name of the Process Result result value (used to locate results regarding errors)</param>
        public ProcessErrorEventArgument(string errorMessage, string resultName)
		{
            LicenseManager.Validate(typeof(ProcessErrorEventArgument));
			// Assigned through the properties, so the private ResultName setter is reachable here.
			// Neither argument is checked for null.
			ErrorMessage = errorMessage;
			ResultName = resultName;
		}

        private string errorMessage;

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        public string ErrorMessage {
            get {
                return this.errorMessage;
            }
            set {
                this.errorMessage = value;
            }
        }

        private string resultName;

        /// <summary>
        /// The name of the Result value (a result from Process Result) associated to the error.
        /// </summary>
        public string ResultName {
            get {
                return this.resultName;
            }
            // The private setter fixes the result name after construction, while callers can still
            // replace ErrorMessage.
            private set {
                this.resultName = value;
            }
        }

    }
}
