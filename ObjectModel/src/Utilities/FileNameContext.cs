namespace Welrevia.ObjectModel.Models.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// A file or folder name that the user enters, validated against the rules of the file system, the reserved
    /// (DOS) words and the names that exist already. The folders of a path are validated like the name.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class FileNameContext : ModelBase
    {
        /// <summary>
        /// The longest name that the file system accepts.
        /// </summary>
        public const int MaxNameLength = 255;

        private readonly List<string> exclusionList;
        private readonly List<string> reservedWords;
        private readonly StringComparison comparison;
        private string fileName;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileNameContext"/> class.
        /// </summary>
        /// <param name="exclusionList">The names that exist already.</param>
        /// <param name="fileName">The proposed name.</param>
        /// <param name="reservedWords">The reserved words.</param>
        /// <param name="ignoreCase">Whether names are compared ignoring the case.</param>
        public FileNameContext(List<string> exclusionList, string fileName, List<string> reservedWords, bool ignoreCase)
        {
            this.exclusionList = exclusionList ?? new List<string>();
            this.reservedWords = reservedWords ?? new List<string>();
            this.comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            this.fileName = fileName;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }

            set
            {
                if (this.fileName != value)
                {
                    this.fileName = value;
                    this.OnPropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// Checks the folders of the path and the name.
        /// </summary>
        /// <param name="results">The validation results.</param>
        [SelfValidation]
        public void CheckFileName(ValidationResults results)
        {
            string[] parts = (this.FileName ?? string.Empty).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            for (int index = 0; index < parts.Length - 1; index++)
            {
                this.CheckPart(results, parts[index], Messages.FileNameContext_FolderNameEmpty, Messages.FileNameContext_FolderContainsLeadingOrTrailingSpace, Messages.FileNameContext_FolderInvalidCharacters, Messages.FileNameContext_FolderReservedWord, Messages.FileNameContext_FolderNameInExclusionList);
            }

            string name = parts[parts.Length - 1];
            if (this.CheckPart(results, name, Messages.FileNameContext_NameEmpty, Messages.FileNameContext_ContainsLeadingOrTrailingSpace, Messages.FileNameContext_InvalidCharacters, Messages.FileNameContext_ReservedWord, Messages.FileNameContext_NameInExclusionList)
                && name.Length > MaxNameLength)
            {
                this.AddResult(results, StringFormatter.Format(Messages.FileNameContext_NameTooLong, 1, MaxNameLength));
            }
        }

        private bool CheckPart(ValidationResults results, string part, string empty, string space, string invalid, string reserved, string excluded)
        {
            if (string.IsNullOrWhiteSpace(part))
            {
                this.AddResult(results, empty);
                return false;
            }

            if (part.Trim() != part)
            {
                this.AddResult(results, space);
            }

            char[] invalidCharacters = part.Where(character => Path.GetInvalidFileNameChars().Contains(character)).Distinct().ToArray();
            if (invalidCharacters.Length > 0)
            {
                this.AddResult(results, StringFormatter.Format(invalid, new string(invalidCharacters)));
            }

            string trimmed = part.Trim();
            string withoutExtension = trimmed.IndexOf('.') > 0 ? trimmed.Substring(0, trimmed.IndexOf('.')) : trimmed;
            if (this.reservedWords.Any(word => string.Equals(word, withoutExtension, StringComparison.OrdinalIgnoreCase)))
            {
                this.AddResult(results, reserved);
            }

            if (this.exclusionList.Any(existing => string.Equals(existing, part, this.comparison)))
            {
                this.AddResult(results, excluded);
            }

            return true;
        }

        private void AddResult(ValidationResults results, string message)
        {
            results.AddResult(new ValidationResult(message, this, "FileName", string.Empty, null));
        }
    }
}
