/*
 * Stores one sample-content value and raises a property-change notification when a different value
 * is assigned.
 */
using Welrevia.Controls;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.ProcessUI.StatusInformation
{
  public class ProcessSamplePresentationModel : PropertyChangedBase
  {
    private RunSampleTypes _SampleContent;

    public RunSampleTypes SampleContent
    {
      get { return _SampleContent; }
      set
      {
        // Assigning an equal value raises no notification; the name passed below must match the
        // property name.
        if (_SampleContent != value)
        {
          _SampleContent = value;
          OnPropertyChanged("SampleContent");
        }
      }
    }
  }
}
