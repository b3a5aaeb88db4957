using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Resources;

namespace Welrevia.Utility.BaseClasses
{
  /// <summary>
  /// This class is used to notify the change of a property. Do not change this class! Inherit!
  /// </summary>
  [Serializable]
  public abstract class PropertyChangedBase : INotifyPropertyChanged
  {
    #region Fields

    [NonSerialized]
    private static HashSet<String> alreadyCoveredProperties;

    #endregion

    #region Properties

    /// <summary>
    /// Subscribers are not serialized with the object.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region Protected methods

    /// <summary>
    /// Calls the event with the corresponding propertyName
    /// </summary>
    /// <param name="propertyName">The changed property</param>
    protected void OnPropertyChanged(string propertyName)
    {
      // Copy to a local so a handler that unsubscribes between the null check and the call cannot
      // cause a null reference.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Remove the subscription of this class
    /// </summary>
    protected void RemovePropertyChangedSubscription()
    {
      if (PropertyChanged != null)
      {
        PropertyChanged -= PropertyChanged.Invoke;
        PropertyChanged = null;
      }
    }

    [Conditional("DEBUG")]
    private void CheckPropertyName(string propertyName)
    {

      if (!IsDefinedPropertyName(propertyName))
      {
        throw new InvalidOperationException(
            StringFormatter.Format(GlobalStrings.InvalidPropertyName, propertyName));
      }
    }

    /// <summary>
    /// Cheks if the property is defined in the corresponding class
    /// </summary>
    /// <param name="propertyName">The changed property</param>
    /// <returns>True if the property is defined otherwise false</returns>
    protected bool IsDefinedPropertyName(string propertyName)
    {
      // The cache key joins the runtime type's full name and the property name, so equal names on
      // different classes stay apart. Example: type A.B with property Name gives "A.B. Name". Only
      // names found are cached; unknown names are looked up again on every call.
      String key = GetType().FullName + ". " + propertyName;
      if (alreadyCoveredProperties.Contains(key))
      {
        return true;
      }

      PropertyDescriptorCollection descriptions = TypeDescriptor
          .GetProperties(this);

      // Make a PropertyDescriptor
      PropertyDescriptor desc = descriptions[propertyName];
      if (desc != null)
      {
        alreadyCoveredProperties.Add(key);
        return true;
      }
      return false;
    }
    #endregion

    #region Construction and Finalization

    protected PropertyChangedBase()
    {
    }

    /// <summary>
    /// Runs once before the first use of the type, so the shared set exists for every instance.
    /// </summary>
    static PropertyChangedBase()
    {
      alreadyCoveredProperties = new HashSet<string>();
    }
    #endregion
  }
}
