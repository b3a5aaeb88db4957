/*
 * Wraps a sample information text and checks it through Enterprise Library self-validation: when
 * the object is validated, CheckSampleInformationTextInput reports control characters and texts
 * over 30 characters. Setting the text raises a property-changed notification only when it
 * changes.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities
{
  [Serializable]
  [HasSelfValidation]
  [LicenseProvider(typeof(SharedLicenseProvider))]
  public class SampleInformationTextContext : ModelBase
  {
    #region Constants

    private const int MaxLengthOfSampleInformationText = 30;

    #endregion

    #region Fields

    private string sampleInformationText;

    #endregion

    public SampleInformationTextContext()
    {
      LicenseManager.Validate(GetType());
      // Starts the text as empty rather than null, because the self-validation reads its Length.
      SampleInformationText = string.Empty;
    }

    public string SampleInformationText
    {
      get
      {
        return sampleInformationText;
      }
      set
      {
        if(sampleInformationText != value)
        {
          sampleInformationText = value;
          OnPropertyChanged("SampleInformationText");
        }
      }
    }

    public SampleInformationTextContext DeepClone()
    {
      return (SampleInformationTextContext)Clone();
    }

    [SelfValidation]
    public void CheckSampleInformationTextInput(ValidationResults results)
    {
      string errorMessage = string.Empty;

      bool containsControlCharacters = false;
      // Stops at the first control character, since one is enough to report the error.
      for(var charPos = 0; charPos < SampleInformationText.Length; charPos++)
      {
        if(char.IsControl(SampleInformationText, charPos))
        {
          containsControlCharacters = true;
          break;
        }
      }

      if(containsControlCharacters)
      {
        errorMessage = StringFormatter.Format(Messages.SampleInformationTextContext_ContainsControlCharacters);
        AddSampleInformationTextValidationError(results, errorMessage);
      }
      // Checked independently of the control-character test, so a text can receive both errors; 30
      // characters pass and 31 fail.
      if(SampleInformationText.Length > MaxLengthOfSampleInformationText)
      {
        errorMessage = StringFormatter.Format(Messages.SampleInformationTextContext_TextTooLong);
        AddSampleInformationTextValidationError(results, errorMessage);
      }
    }

    private void AddSampleInformationTextValidationError(ValidationResults results, string message)
    {
      // Every error is reported against this object with the same fixed key and an empty tag.
      results.AddResult(new ValidationResult(message, this, "?", string.Empty, null));
    }
  }
}
