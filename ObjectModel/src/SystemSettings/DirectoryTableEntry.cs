/*
 * Holds one directory setting (a type label, a path and two optional-directory flags) and checks
 * it during validation. Each setter stores a new value and raises a property-changed notification
 * only when the value differs, so assigning an equal value sends no event. Because the class
 * carries HasSelfValidation, the Enterprise Library validator calls both SelfValidation methods.
 * One adds a result when the path is missing on disk, the other when the path lies under the
 * LOCALAPPDATA or APPDATA folder. Both do nothing when the configuration marks this process as a
 * secondary server, and both skip an empty path or an optional directory that is not included.
 */
namespace Welrevia.ObjectModel.Models.SystemSettings
{
    using System;
    using System.IO;

    using Welrevia.ObjectModel.BaseClasses;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>
    /// Defines the directory.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [HasSelfValidation]
    public class DirectoryTableEntry : ModelBase
    {
        #region Members

        /// <summary>
        /// Compared with string.Compare in DirectoryExists, where one fixed type name makes the
        /// entry behave as optional.
        /// </summary>
        private string directoryType;
        private string directoryPath;
        /// <summary>
        /// Together with isOptionalDirectoryIncluded, decides whether the path is checked: an
        /// optional directory that is not included is skipped by both validators.
        /// </summary>
        private bool isOptionalDirectory;
        private bool isOptionalDirectoryIncluded;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryTableEntry"/> class.
        /// </summary>
        public DirectoryTableEntry()
        {
        }

        #endregion Constructors

        #region Properties

        public string DirectoryType
        {
            get
            {
                return this.directoryType;
            }

            set
            {
                // String != compares contents, so setting an equal string raises no notification.
                if (this.directoryType != value)
                {
                    this.directoryType = value;
                    OnPropertyChanged("DirectoryType");
                }
            }
        }

        public string DirectoryPath
        {
            get
            {
                return this.directoryPath;
            }

            set
            {
                if (this.directoryPath != value)
                {
                    this.directoryPath = value;
                    OnPropertyChanged("DirectoryPath");
                }
            }
        }

        public bool IsOptionalDirectory
        {
            get
            {
                return this.isOptionalDirectory;
            }

            set
            {
                if (this.isOptionalDirectory != value)
                {
                    this.isOptionalDirectory = value;
                    OnPropertyChanged("IsOptionalDirectory");
                }
            }
        }

        public bool IsOptionalDirectoryIncluded
        {
            get
            {
                return this.isOptionalDirectoryIncluded;
            }

            set
            {
                if (this.isOptionalDirectoryIncluded != value)
                {
                    this.isOptionalDirectoryIncluded = value;
                    OnPropertyChanged("IsOptionalDirectoryIncluded");
                }
            }
        }

        /// <summary>
        /// Casts the base Clone result back to this type; whatever copy depth Clone gives applies
        /// here too.
        /// </summary>
        public DirectoryTableEntry DeepClone()
        {
            return (DirectoryTableEntry)Clone();
        }
        #endregion Properties

        /// <summary>
        /// This method validates whether the specified directory exists or not.
        /// </summary>
        /// <param name="results">provide the results</param>
        [SelfValidation]
        public void DirectoryExists(ValidationResults results)
        {
            // On a secondary server this check never adds a result.
            if (!BaseClasses.ConfigurationProperties.IsSecondaryServer)
            {
                if (string.IsNullOrEmpty(DirectoryPath))
                    return;

                // An existing directory passes before the optional flags are looked at, so the
                // flags only matter for missing paths.
                if (Directory.Exists(DirectoryPath))
                    return;

                if (IsOptionalDirectory && !IsOptionalDirectoryIncluded)
                    return;

                // An entry whose DirectoryType equals "DirectoryOfStc" is checked only when
                // IsOptionalDirectoryIncluded is set, whatever IsOptionalDirectory says.
                if (string.Compare(DirectoryType, "DirectoryOfStc") == 0 && !IsOptionalDirectoryIncluded)
                    return;

                string detailedMessage = string.Empty;
                // The earlier return guarantees a non-empty path here, so the message always names
                // the path.
                if (!string.IsNullOrEmpty(DirectoryPath))
                    detailedMessage = DirectoryPath;

                string message = Welrevia.Utility.Internationalization.StringFormatter.Format(Resources.Messages.DirectoryTableEntry_DirectoryDoesNotExist, detailedMessage);

                results.AddResult(new ValidationResult(message, this, string.Empty, string.Empty, null));
            }
        }

        /// <summary>
        /// Unlike DirectoryExists, this check runs even when the directory exists, and it ignores
        /// DirectoryType.
        /// </summary>
        [SelfValidation]
        public void CheckForVirtualization(ValidationResults results)
        {
            if (!BaseClasses.ConfigurationProperties.IsSecondaryServer)
            {

                if (string.IsNullOrEmpty(DirectoryPath))
                    return;

                if (IsOptionalDirectory && !IsOptionalDirectoryIncluded)
                    return;

                string detailedMessage = string.Empty;
                string tmpLocalApplicationData = System.Environment.GetEnvironmentVariable("LOCALAPPDATA");
                string tmpApplicationData = System.Environment.GetEnvironmentVariable("APPDATA");
                // The ordinal prefix test is case-sensitive and LOCALAPPDATA is tried first. For
                // example, with LOCALAPPDATA set to C:\Data\Local, the path C:\Data\Local\Runs is
                // reported with that folder, while c:\data\local\Runs is not matched by this test.
                if (DirectoryPath.StartsWith(tmpLocalApplicationData, StringComparison.Ordinal))
                {
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Resources.Messages.DirectoryTableEntry_VirtualizationPath, tmpLocalApplicationData);
                }
                else if (DirectoryPath.StartsWith(tmpApplicationData, StringComparison.Ordinal))
                {
                    detailedMessage = Welrevia.Utility.Internationalization.StringFormatter.Format(Resources.Messages.DirectoryTableEntry_VirtualizationPath, tmpApplicationData);
                }
                else
                {
                    // Paths under neither folder add no result.
                    return;
                }
                results.AddResult(new ValidationResult(detailedMessage, this, string.Empty, string.Empty, null));
            }
        }
    }
}
