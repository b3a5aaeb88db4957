/*
 * Holds one imported sample's information for an order: its column, an info text, a marker flag
 * and a size marker name. The two string length limits are declared as Enterprise Library
 * validator attributes, so they are checked only when the object is validated, not in the setters.
 * Only IsMarker raises a property-changed notification; the other setters just store a value that
 * differs from the current one.
 */
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.OrderData.ExternalObjects
{
  [LicenseProvider(typeof(SharedLicenseProvider))]
  public class ImportSampleInfo : ModelBase
  {
    private ColumnId columnId;
    private string infoText;
    private bool isMarker;
    private string sizeMarkerName;

    public ImportSampleInfo()
    {
      // LicenseManager.Validate throws a LicenseException when no license is granted for the
      // runtime type, so construction fails before any field is used.
      LicenseManager.Validate(GetType());
    }

    public ColumnId ColumnId
    {
      get
      {
        return columnId;
      }
      set
      {
        if(columnId != value)
          columnId = value;
      }
    }

    /// <summary>
    /// Accepts 0 to 30 characters; a 31-character text produces a validation result but is still
    /// stored.
    /// </summary>
    [StringLengthValidator(0, 30, 
      MessageTemplateResourceName = "ImportSampleInfo_InfoTextLength",
      MessageTemplateResourceType = typeof(Messages))]
    public string InfoText
    {
      get
      {
        return infoText;
      }
      set
      {
        if(infoText != value)
          infoText = value;
      }
    }

    public bool IsMarker
    {
      get
      {
        return isMarker;
      }
      set
      {
        if(isMarker != value)
        {
          isMarker = value;
          OnPropertyChanged("IsMarker");
        }
      }
    }

    [StringLengthValidator(0, 255, 
      MessageTemplateResourceName = "ImportSampleInfo_SizeMarkerNameLength",
      MessageTemplateResourceType = typeof(Messages))]
    public string SizeMarkerName
    {
      get
      {
        return sizeMarkerName;
      }
      set
      {
        if(sizeMarkerName != value)
          sizeMarkerName = value;
      }
    }

    public ImportSampleInfo DeepClone()
    {
      return (ImportSampleInfo)Clone();
    }
  }
}
