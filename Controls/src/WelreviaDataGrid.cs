namespace Welrevia.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// The data grid of the program's tables (users, directories, methods): a WPF DataGrid that its views fill
    /// with their columns.
    /// </summary>
    public class WelreviaDataGrid : DataGrid
    {
    }
}
