using System.Windows;

// The generic styles of the controls (Themes/Generic.xaml) lie in this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
