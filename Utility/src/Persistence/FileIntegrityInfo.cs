using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Welrevia.Utility.Persistence
{
    /// <summary>
    /// Holds information about a file payload, in particular the payload size, integrity and a signature.
    /// </summary>
    public class FileIntegrityInfo
    {
        #region Public methods

        /// <summary>
        /// Gets or sets the size of the payload in bytes.
        /// </summary>
        /// <value>The size of the payload in bytes.</value>
        public long PayloadSizeInBytes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the file integrity could be verified.
        /// </summary>
        /// <value><c>true</c> if integrity can be verified; otherwise, <c>false</c>.</value>
        public bool Integrity { get; set; }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>The signature.</value>
        public string Signature { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileIntegrityInfo"/> class.
        /// </summary>
        public FileIntegrityInfo() {
        }

        #endregion
    }
}
