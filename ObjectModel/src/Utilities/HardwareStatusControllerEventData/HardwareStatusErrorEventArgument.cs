using System.ComponentModel;
using System.Runtime;

namespace Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData {
    /// <summary>
    /// Event argument for hardware status error.
    /// </summary>
	[LicenseProvider(typeof(SharedLicenseProvider))]
	public class HardwareStatusErrorEventArgument {

        /// <summary>
        /// Null until ErrorText is set. The constructor does not set it, and the setter raises no
        /// change notification.
        /// </summary>
        private string errorText;

        /// <summary>
        /// Creates a new instance of the <see cref="HardwareStatusErrorEventArgument"/> class.
        /// </summary>
        public HardwareStatusErrorEventArgument()
		{
            LicenseManager.Validate(typeof(HardwareStatusErrorEventArgument));
		}

        /// <summary>
        /// Msg of the hardware status error.
        /// </summary>
		public string ErrorText
		{
			get
			{
				return this.errorText;
			}
			set
			{
				this.errorText = value;
			}
		}
	}
}
