using System.Windows;
using System.Windows.Controls;

namespace Welrevia.Controls
{
  /// <summary>
  /// TrafficLight
  /// </summary>
  public class TrafficLight:Control
  {
    public static readonly DependencyProperty TrafficLightStateProperty=DependencyProperty.Register("TrafficLightState",typeof(TrafficLightState),typeof(TrafficLight));
    
    public TrafficLightState TrafficLightState
    {
      get
      {
        return (TrafficLightState)GetValue(TrafficLightStateProperty);
      }
      set
      {
        SetValue(TrafficLightStateProperty,value);
      }
    }

    static TrafficLight()
    {
      // The look of the light is its style in Themes/Generic.xaml.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(TrafficLight),new FrameworkPropertyMetadata(typeof(TrafficLight)));
    }

    /// <summary>
    /// Constructs a TrafficLight
    /// </summary>
    public TrafficLight()
    {
    }
  }
}
