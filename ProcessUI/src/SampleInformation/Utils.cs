namespace Welrevia.ProcessUI.SampleInformation
{
  using System;
  using System.Windows;
  using System.Windows.Media;

  /// <summary>
  /// Helpers for the visual tree of the sample information view.
  /// </summary>
  internal static class Utils
  {
    /// <summary>
    /// Finds the first element of the type in the visual tree below the element, depth first.
    /// </summary>
    /// <param name="element">The element to search below.</param>
    /// <param name="type">The type of the element to find.</param>
    /// <returns>The element found, or null.</returns>
    internal static Visual GetDescendantByType(Visual element, Type type)
    {
      if (element == null)
        return null;

      if (type.IsInstanceOfType(element))
        return element;

      FrameworkElement frameworkElement = element as FrameworkElement;
      if (frameworkElement != null)
        frameworkElement.ApplyTemplate();

      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
      {
        Visual found = GetDescendantByType(VisualTreeHelper.GetChild(element, i) as Visual, type);
        if (found != null)
          return found;
      }

      return null;
    }
  }
}
