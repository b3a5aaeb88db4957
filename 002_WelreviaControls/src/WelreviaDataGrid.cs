using System.Windows.Controls;

namespace Welrevia.Controls
{
    /// <summary>
    /// The data grid of the tables of the screens (method table, user table, directory table).
    /// </summary>
    public class WelreviaDataGrid : DataGrid
    {
    }
}
