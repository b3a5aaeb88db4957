namespace Welrevia.ProcessUI.OrderDefinition
{
  using Welrevia.Utility.BaseClasses;

  /// <summary>
  /// A size marker name offered in the context menu of a sample, and whether it is the sample's size marker.
  /// </summary>
  public class SizeMarkerNameSelectionContainer : PropertyChangedBase
  {
    private string m_SizeMarkerName;
    private bool m_IsSelected;

    public string SizeMarkerName
    {
      get
      {
        return m_SizeMarkerName;
      }

      set
      {
        if (m_SizeMarkerName != value)
        {
          m_SizeMarkerName = value;
          OnPropertyChanged("SizeMarkerName");
        }
      }
    }

    public bool IsSelected
    {
      get
      {
        return m_IsSelected;
      }

      set
      {
        if (m_IsSelected != value)
        {
          m_IsSelected = value;
          OnPropertyChanged("IsSelected");
        }
      }
    }
  }
}
