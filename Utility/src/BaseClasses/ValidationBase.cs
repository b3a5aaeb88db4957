using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.ComponentModel;
using Welrevia.Utility.Resources;

namespace Welrevia.Utility.BaseClasses
{
    /// <summary>
    /// Base class of all business entities and viewmodels which allows validation.
    /// </summary>
    [Serializable]
    public abstract class ValidationBase : PropertyChangedBase, IDataErrorInfo
    {
        #region Fields

        /// <summary>
        /// These fields are not serialized and constructors do not run on deserialization, so the
        /// lazy getters below recreate the collections when they are null.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, ValidationResults> externalValidationResults;
        [NonSerialized]
        private List<string> previousPropertiesInErrorState;
        /// <summary>
        /// Set while re-notifying properties that left the error state, so the reentrant indexer
        /// read returns null instead of validating again.
        /// </summary>
        [NonSerialized]
        private bool isResettingValidation;
        /// <summary>
        /// Set while notifying other erroneous properties, so their nested indexer reads only build
        /// their own message and do not cascade.
        /// </summary>
        [NonSerialized]
        private bool isCrossValidating;
        /// <summary>
        /// Last Error text, kept so PropertyChanged("Error") is raised only when the text actually
        /// differs.
        /// </summary>
        [NonSerialized]
        private string error;

        #endregion

        #region Construction and Finalization

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationBase"/> class.
        /// This is an abstract class and cannot be used directly.
        /// </summary>
        protected ValidationBase()
        {
        }

        #endregion

        #region Properties

        private Dictionary<string, ValidationResults> ExternalValidationResults
        {
            get
            {
                if (externalValidationResults == null)
                {
                    externalValidationResults = new Dictionary<string, ValidationResults>();
                }

                return externalValidationResults;
            }
        }

        private List<string> PreviousPropertiesInErrorState
        {
            get
            {
                if (previousPropertiesInErrorState == null)
                {
                    previousPropertiesInErrorState = new List<string>();
                }

                return previousPropertiesInErrorState;
            }
        }

        #endregion Properties
        #region Public methods
        /// <summary>
        /// Validates the current object and returns the results.
        /// </summary>
        /// <returns>The validation results.</returns>
        public ValidationResults Validate()
        {
            // Returns null when validation is inactive, so callers must handle null.
            if (IsValidationActive())
            {
                ValidationResults results = SimpleValidation();
                // Complex validation appends to the same results, after the attribute validation.
                ComplexValidation(results);
                return results;
            }
            return null;
        }

        /// <summary>
        /// Determines whether this instance is valid regarding the validation attributes.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid regarding the validation attributes; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // Inactive validation counts as valid.
            if (IsValidationActive())
            {
                ValidationResults results = Validate();
                return results.Count == 0;
            }
            return true;
        }

        /// <summary>
        /// Sets an external validation result.
        /// </summary>
        /// <param name="source">The source of the validation result.</param>
        /// <param name="results">The results.</param>
        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            // A null source is ignored. Results are stored per source type, so two sources of the
            // same type replace each other's results.
            if (source != null)
            {
                string sourceName = source.GetType().FullName;
                // Null or empty results clear this source's entry.
                if (results != null && results.Count > 0)
                {
                    bool reallyChanged = false;
                    if (ExternalValidationResults.ContainsKey(sourceName))
                    {
                        // Unchanged means equal count and every stored result has a match by Key,
                        // Tag, Message and the same Target reference; order is ignored. Example:
                        // stored [A, B] and new [B, A] count as unchanged and raise nothing.
                        if (ExternalValidationResults[sourceName].Count == results.Count)
                        {
                            foreach (ValidationResult existingResult in ExternalValidationResults[sourceName])
                            {
                                bool resultsEqual = false;
                                foreach (ValidationResult newResult in results)
                                {
                                    if (string.Equals(existingResult.Key, newResult.Key) && string.Equals(existingResult.Tag, newResult.Tag) && string.Equals(existingResult.Message, newResult.Message) && Object.ReferenceEquals(existingResult.Target, newResult.Target))
                                    {
                                        resultsEqual = true;
                                        break;
                                    }
                                }
                                if (!resultsEqual)
                                {
                                    reallyChanged = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            reallyChanged = true;
                        }
                    }
                    else
                    {
                        reallyChanged = true;
                    }

                    if (reallyChanged)
                    {
                        // Store before notifying so handlers that re-read the indexer see the new
                        // results.
                        ExternalValidationResults[sourceName] = results;
                        foreach (var validationResult in results)
                        {
                            // Results without a key belong to no property and raise no
                            // per-property notification.
                            if (!String.IsNullOrEmpty(validationResult.Key))
                            {
                                OnPropertyChanged(validationResult.Key);
                            }
                        }
                    }
                }
                else if (ExternalValidationResults.ContainsKey(sourceName))
                {
                    ValidationResults formerResults = ExternalValidationResults[sourceName];
                    // Remove before notifying, for the same reason as when storing.
                    ExternalValidationResults.Remove(sourceName);

                    foreach (var formerValidationResult in formerResults)
                    {
                        if (!string.IsNullOrEmpty(formerValidationResult.Key))
                        {
                            OnPropertyChanged(formerValidationResult.Key);
                        }
                    }

                    if (formerResults.Count > 0)
                    {
                        OnPropertyChanged("Error");
                    }
                }
            }
        }

        #endregion
        #region Protected methods
        /// <summary>
        /// Determines whether validation is active.
        /// </summary>
        /// <remarks>
        /// The method <see cref="ValidationBase.Validate()"/> will not be executed and its property validation returns always <c>null</c>.
        /// </remarks>
        protected virtual bool IsValidationActive()
        {
            // Overriding this to return false makes Validate, Error and the indexer return null.
            return true;
        }

        /// <summary>
        /// Performs a complex validation
        /// </summary>
        /// <param name="results">The results which is extended by complex validations.</param>

        protected virtual void ComplexValidation(ValidationResults results)
        {
        }

        /// <summary>
        /// Resets the previous properties in error state if there are not valid anymore
        /// </summary>
        /// <param name="results">The results of the SimpleValidation</param>
        private void ResetPropertiesThatAreNoLongerInvalid(ValidationResults results)
        {

            // Raising PropertyChanged here makes bindings re-read the indexer; the flag makes that
            // read return null, so it cannot recurse into this loop.
            foreach (var propertyName in PreviousPropertiesInErrorState)
            {
                if (!results.Any(r => r.Key == propertyName))
                {
                    isResettingValidation = true;
                    OnPropertyChanged(propertyName);
                    isResettingValidation = false;
                }
            }

            // Keeps the keys of the current results, including duplicates and null or empty keys.
            previousPropertiesInErrorState = results.Select(result => result.Key)
                .ToList();

        }

        /// <summary>
        /// Updates all validations on the dependent properties
        /// </summary>
        /// <param name="results">The results of the SimpleValidation</param>
        /// <param name="propertyName">The propertyName with changed validations</param>
        private void UpdateValidationsOnOtherProperties(ValidationResults results, string propertyName)
        {

            // The requested property is excluded because notifying it would re-enter the read
            // being answered.
            IEnumerable<ValidationResult> dependentPropertyResults = results.Where(result => result.Key != propertyName);
            isCrossValidating = true;

            foreach (var result in dependentPropertyResults)
            {
                // External results may carry keys that are not properties of this type; those are
                // not notified.
                if (IsDefinedPropertyName(result.Key))
                {
                    OnPropertyChanged(result.Key);
                }
            }
            isCrossValidating = false;
        }

        /// <summary>
        /// Builds the validation message for one property
        /// </summary>
        /// <param name="results">The results of the SimpleValidation</param>
        /// <param name="propertyName">The propertyName with changed validations</param>
        /// <returns>The validation message for a certain property</returns>
        private static string BuildValidationMessage(ValidationResults results, string propertyName)
        {

            string validationMessage = null;
            // Several messages for one property are joined with new lines; without a match the
            // result is null, not an empty string.
            string[] errorArray = results.Where(r => r.Key == propertyName)
            .Select(result => result.Message)
            .ToArray();

            if (errorArray.Length > 0)
            {
                validationMessage = string.Join(Environment.NewLine, errorArray.ToArray());
            }

            return validationMessage;
        }

        /// <summary>
        /// Performs a simple validation
        /// </summary>
        /// <returns>The validation results</returns>
        private ValidationResults SimpleValidation()
        {
            // The validator is built for the runtime type, so attributes on derived classes apply.
            Validator validator = ValidationFactory.CreateValidator(GetType());
            ValidationResults results = validator.Validate(this);

            // External results are merged into the fresh results, so they count as errors for
            // Validate, IsValid, Error and the indexer alike.
            foreach (var subResults in ExternalValidationResults.Values)
            {
                results.AddAllResults(subResults);
            }

            return results;
        }

        /// <summary>
        /// Builds the gathered validation messages as one string
        /// </summary>
        /// <returns>A string with all validation messages.</returns>
        private string BuildValidationMessageText()
        {
            if (IsValidationActive())
            {
                // Error uses only attribute and external validation; ComplexValidation results are
                // not part of this text.
                ValidationResults results = SimpleValidation();
                return BuildValidationMessageText(results);
            }
            return null;
        }

        /// <summary>
        /// Builds the validation message text.
        /// </summary>
        /// <param name="results">The validation results.</param>
        /// <returns>The error message text.</returns>
        private string BuildValidationMessageText(ValidationResults results)
        {
            string text = null;
            if (!results.IsValid)
            {
                IEnumerable<string> result = from m in results
                                             select m.Message;

                text = string.Join(Environment.NewLine, result.ToArray());
            }

            // Ordinal comparison handles null on either side. Raising only on change stops a
            // binding that re-reads Error from triggering another event.
            if (string.Compare(error, text, StringComparison.Ordinal) != 0)
            {
                error = text;
                OnPropertyChanged("Error");
            }

            return text;
        }

        /// <summary>
        /// Builds the validation message for a certain property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The validation message for the given property.</returns>
        private string BuildValidationMessageForProperty(string propertyName)
        {
            if (IsValidationActive())
            {
                if (isResettingValidation)
                {
                    return null;
                }

                ValidationResults results = SimpleValidation();
                string text = null;

                if (!isCrossValidating)
                {
                    ResetPropertiesThatAreNoLongerInvalid(results);
                }


                if (!results.IsValid)
                {
                    if (!isCrossValidating)
                    {
                        UpdateValidationsOnOtherProperties(results, propertyName);
                    }


                    text = BuildValidationMessage(results, propertyName);
                }

                if (!isCrossValidating)
                {
                    // Every top-level indexer read also refreshes the Error text.
                    BuildValidationMessageText(results);
                }

                return text;
            }
            return null;
        }

        /// <summary>
        /// Gets the error from the business entity calculated from the validation attributes defined at the properties. Is called from the binding infrastructure.
        /// </summary>
        public string Error
        {
            get { return BuildValidationMessageText(); }
        }

        /// <summary>
        /// Gets the validation results for a certain property. Is called from the binding infrastructure.
        /// </summary>
        /// <param name="columnName">Name of the property.</param>
        /// <value>The validation results.</value>
        public string this[String columnName]
        {
            get
            {
                return BuildValidationMessageForProperty(columnName);
            }
        }
        #endregion
    }
}
