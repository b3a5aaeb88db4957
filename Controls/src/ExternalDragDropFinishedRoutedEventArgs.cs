/*
 * Adds no data to RoutedEventArgs; each of its three constructors passes its arguments straight to
 * the matching base constructor.
 */
using System.Windows;

namespace Welrevia.Controls;

/// <summary>
/// RoutedEventArgs to use on ExternalDragDropFinishedEvent
/// </summary>
public class ExternalDragDropFinishedRoutedEventArgs : RoutedEventArgs
{
    /// <summary>
    /// RoutedEvent stays unset here and must be assigned before the args are raised.
    /// </summary>
    public ExternalDragDropFinishedRoutedEventArgs() : base()
    { }

    public ExternalDragDropFinishedRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
    { }

    public ExternalDragDropFinishedRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
    { }
}
