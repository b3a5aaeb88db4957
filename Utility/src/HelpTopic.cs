/*
 * Registers two WPF attached string properties, Topic and HelpFile, and wraps them in static
 * get/set pairs. Both inherit down the element tree, so a value set on a container is seen by its
 * descendants unless one sets its own.
 */
using System.Windows;

namespace Welrevia.Utility
{
    public static class HelpTopic
    {
        public static readonly DependencyProperty TopicProperty;
        public static readonly DependencyProperty HelpFileProperty;

        public static void SetTopic(DependencyObject element, string value)
        {
            element.SetValue(TopicProperty, value);
        }

        public static string GetTopic(DependencyObject element)
        {
            // Returns null when neither this element nor any ancestor has set a topic, since null
            // is the registered default.
            return (string)element.GetValue(TopicProperty);
        }

        public static void SetHelpFile(DependencyObject element, string value)
        {
            element.SetValue(HelpFileProperty, value);
        }

        public static string GetHelpFile(DependencyObject element)
        {
            return (string)element.GetValue(HelpFileProperty);
        }

        static HelpTopic()
        {
            // The Inherits option is what lets GetTopic and GetHelpFile return an ancestor's
            // value.
            TopicProperty = DependencyProperty.RegisterAttached("Topic",
               typeof(string), typeof(HelpTopic),
               new FrameworkPropertyMetadata((string)null,
               FrameworkPropertyMetadataOptions.Inherits));
            
            HelpFileProperty = DependencyProperty.RegisterAttached("HelpFile",
               typeof(string), typeof(HelpTopic),
               new FrameworkPropertyMetadata((string)null,
               FrameworkPropertyMetadataOptions.Inherits));
        }
    }
}
