using System;
using System.ComponentModel;
using System.Windows;

using Welrevia.Utility.Exceptions;

namespace Welrevia.Controls
{
    /// <summary>
    /// Provides functionality to manage themes in a class library.
    /// </summary>
    /// <example>
    /// <para>
    /// XAML example:</para>
    /// <code>
    /// <![CDATA[
    /// <Window ... >
    ///   <Button" />
    /// </Window>
    /// ]]>
    /// </code>
    /// </example>
    [LicenseProvider(typeof(Controls_License))]
    public static class ThemeManager
    {
        /// <summary>
        /// The only URI provides the original EMBEDDED controls.
        /// This is used by default if the assembly is not used a theme library assembly.
        /// </summary>
        private static readonly Uri originalEmbeddedControlsThemeUri = new Uri("/Welrevia.Utility;component/Default.xaml", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// The uri provides the theme that has been ported from Opera.
        /// We are using it as the default right now.
        /// </summary>
        private static readonly Uri opearDerivedThemeUri = new Uri("/Welrevia.Controls;component/Themes/Generic.xaml", UriKind.RelativeOrAbsolute);
        private static bool forceOriginalThemeUri = false;

        /// <summary>
        /// This indicates that PATH distinguishes the current active theme.
        /// </summary>
        public static Uri ThemeUri
        {
            get
            {
                if (DesignerProperties.GetIsInDesignMode(new DependencyObject()) || ForceOriginalThemeUri)
                {
                    //In Design-mode, we have to always use the default embedded theme.
                    return originalEmbeddedControlsThemeUri;
                }
                else
                {
                    //At runtime use another Theme Assembly, if the user has set one.
                    return opearDerivedThemeUri;
                }
            }
        }

        /// <summary>
        /// Disables the loading of the Theme assembly and use always the default one, provided by the current assembly.
        /// This is intended for backward compatibility with other assemblies.
        /// </summary>
        public static bool ForceOriginalThemeUri
        {
            get { return forceOriginalThemeUri; }
            set { forceOriginalThemeUri = value; }
        }

        /// <summary>
        /// This loads the theme resources.
        /// </summary>
        private static ResourceDictionary LoadMergedResourceDictionary()
        {
            Uri uriForTheme = new Uri(ThemeUri.ToString(), UriKind.Relative);
            ResourceDictionary resourceDictionary = Application.LoadComponent(uriForTheme) as ResourceDictionary;
            if (resourceDictionary == null)
            {
                throw new InvalidOperationException(Welrevia.Controls.Resources.Messages.ThemeManager_FailedToLoad);
            }
            return resourceDictionary;
        }


        /// <summary>
        /// This applies the theme resources to the current application object.
        /// </summary>
        /// <param name="app">Application-(Root-)Object where the resources have to be added.</param>
        public static void ApplyTheme(this Application app)
        {
            ResourceDictionary resourceDictionary = LoadMergedResourceDictionary();
            app.Resources.MergedDictionaries.Clear();
            app.Resources.MergedDictionaries.Add(resourceDictionary);
        }


        /// <summary>
        /// This applies the theme resources to the current <see cref="System.Windows.FrameworkElement" />
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement where the resources have to be added.</param>
        public static void ApplyTheme(this FrameworkElement frameworkElement)
        {
            ResourceDictionary resourceDictionary = LoadMergedResourceDictionary();
            frameworkElement.Resources.MergedDictionaries.Clear();
            frameworkElement.Resources.MergedDictionaries.Add(resourceDictionary);
        }

    }
}
