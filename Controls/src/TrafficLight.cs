/*
 * Declares a WPF control holding one TrafficLightState value, stored in a dependency property so
 * templates and bindings can react to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welrevia.Controls
{
  /// <summary>
  /// TrafficLight
  /// </summary>
  public class TrafficLight:Control
  {
    /// <summary>
    /// Registered without metadata, so no default value or change callback is supplied here.
    /// </summary>
    public static readonly DependencyProperty TrafficLightStateProperty=DependencyProperty.Register("TrafficLightState",typeof(TrafficLightState),typeof(TrafficLight));
    
    public TrafficLightState TrafficLightState
    {
      get
      {
        // Bindings and styles set the property directly and bypass this wrapper, so any logic
        // added to it would not always run.
        return (TrafficLightState)GetValue(TrafficLightStateProperty);
      }
      set
      {
        SetValue(TrafficLightStateProperty,value);
      }
    }

    /// <summary>
    /// Constructs a TrafficLight
    /// </summary>
    public TrafficLight()
    {
    }
  }
}
