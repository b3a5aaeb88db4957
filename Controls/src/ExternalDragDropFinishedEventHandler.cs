using System.Diagnostics.CodeAnalysis;

namespace Welrevia.Controls
{
    /// <summary>
    /// This delegate is used for typed RoutedEvents
    /// </summary>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1003",
        Justification = "OL: RoutedEvents are defined this way.")]
    public delegate void ExternalDragDropFinishedEventHandler(object sender, ExternalDragDropFinishedRoutedEventArgs e);
}
