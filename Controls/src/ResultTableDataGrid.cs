using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using Welrevia.Utility.Licensing;
using Welrevia.Utility.Internationalization;

namespace Welrevia.Controls
{
    #region DataGrid definition

    /// <summary>
    /// Class that provide a datagrid use for result table display.
    /// Use it like a wpf datagrid. Columns woth attached display property will not be display but binded to the associted result table.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ResultTableDataGrid : DataGrid
    {
        #region private members

        // default columns of that control (use when clear columns occur)
        private List<DataGridColumn> _defaultColumns;

        // Boolean to use Visibility property in converter
        private BoolToVisibilityConverter _boolToVisibilityConverter;

        // 'Hide column' menu item
        private MenuItem _hideColumnMenuItem;

        // 'Show columns' menu
        private MenuItem _showColumnsMenuItem;

        // Context menu item that can be add or remove form column header or Resulttablegrid regarding the context
        private MenuItem _showAllColumnsMenuItem;

        // 'Restore columns' menu item
        private MenuItem _restoreColumnsMenuItem;

        // hold the header of the column for wich we whant to hide the column
        private DataGridColumnHeader _selectedColumnHeader;

        // Current selected data grid column header for column selection
        private DataGridColumnHeader _selectedDataGridColumnHeader;

        // 'Select all' button
        private Button _headerButton;

        // Whether the show columns menu items have been moved to the cell context menu
        private bool _contextMenuHasBeenMovedToCell;

        // Whether the ContextMenus are already initialized
        private bool _contextmenusInitialized;

        // Whether ActiveItemChanged should be handled
        private bool _handleActiveItemChanged;

        // Whether the grid was already loaded once
        private bool _restoreContextMenuOnLayoutUpdated;

        // Whether the last mouse down was done with the right button
        private bool _selectedByMouse;

        // Hold the previously selected rows
        private IList _prevSelectedItems;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultTableDataGrid"/> class: creates the context menu items
        /// to hide, show and restore columns and registers the handlers of the grid.
        /// </summary>
        public ResultTableDataGrid()
        {
            LicenseManager.Validate(typeof(ResultTableDataGrid));

            _boolToVisibilityConverter = new BoolToVisibilityConverter();

            _hideColumnMenuItem = new MenuItem();
            _hideColumnMenuItem.Header = Welrevia.Controls.Resources.Labels.ResultTableDataGrid_HideColumn;
            _hideColumnMenuItem.PreviewMouseUp += new MouseButtonEventHandler(OnHideColumnMenuItem_PreviewMouseUp);

            _showColumnsMenuItem = new MenuItem();
            _showColumnsMenuItem.Header = Welrevia.Controls.Resources.Labels.ResultTableDataGrid_ShowColumn;

            _showAllColumnsMenuItem = new MenuItem();
            _showAllColumnsMenuItem.Header = Welrevia.Controls.Resources.Labels.ResultTableDataGrid_ShowAllColumns;
            _showAllColumnsMenuItem.PreviewMouseDown += new MouseButtonEventHandler(OnShowAllColumnsMenuItem_PreviewMouseDown);

            _restoreColumnsMenuItem = new MenuItem();
            _restoreColumnsMenuItem.Header = Welrevia.Controls.Resources.Labels.ResultTableDataGrid_RestoreColumns;
            _restoreColumnsMenuItem.PreviewMouseDown += new MouseButtonEventHandler(OnRestoreColumnsMenuItem_PreviewMouseDown);

            HeaderContextMenu = new ContextMenu();
            HeaderContextMenu.Items.Add(_showColumnsMenuItem);
            HeaderContextMenu.Items.Add(_hideColumnMenuItem);
            HeaderContextMenu.Items.Add(_showAllColumnsMenuItem);

            Loaded += new RoutedEventHandler(OnResultTableDataGrid_Loaded);
            ItemContainerGenerator.StatusChanged += new EventHandler(OnItemContainerGenerator_StatusChanged);
            ColumnReordered += new EventHandler<DataGridColumnEventArgs>(OnResultTableDataGrid_ColumnReordered);
            ColumnHeaderDragCompleted += new EventHandler<DragCompletedEventArgs>(OnResultTableDataGrid_ColumnHeaderDragCompleted);
            SelectedCellsChanged += new SelectedCellsChangedEventHandler(OnResultTableDataGrid_SelectedCellsChanged);
            SelectionChanged += new SelectionChangedEventHandler(OnResultTableDataGrid_SelectionChanged);
        }

        #endregion

        #region Dependency properties

        #region Column properties

        /// <summary>
        /// Identifies the colum that should be displayed
        /// </summary>
        public static readonly DependencyProperty DisplayColumnProperty = DependencyProperty.RegisterAttached("DisplayColumn", typeof(bool), typeof(ResultTableDataGrid), new PropertyMetadata(true));
        /// <summary>
        /// Gets wheter the column should be displayed
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static bool GetDisplayColumn(DependencyObject target)
        {
            return (bool)target.GetValue(DisplayColumnProperty);
        }

        /// <summary>
        /// Sets wheter the column should be displayed
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        public static void SetDisplayColumn(DependencyObject target, bool value)
        {
            target.SetValue(DisplayColumnProperty, value);
        }

        /// <summary>
        /// Identifies the column that should be visible by default
        /// </summary>
        public static readonly DependencyProperty IsVisibleByDefaultProperty = DependencyProperty.RegisterAttached("IsVisibleByDefault", typeof(bool), typeof(ResultTableDataGrid), new PropertyMetadata(true));
        /// <summary>
        /// Gets wheter the column should be visible by default
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static bool GetIsVisibleByDefault(DependencyObject target)
        {
            return (bool)target.GetValue(IsVisibleByDefaultProperty);
        }

        /// <summary>
        /// Sets wheter the column should be visible by default
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        public static void SetIsVisibleByDefault(DependencyObject target, bool value)
        {
            target.SetValue(IsVisibleByDefaultProperty, value);
        }

        /// <summary>
        /// Identifies the column that can be hidden
        /// </summary>
        public static readonly DependencyProperty ColumnCanBeHiddenProperty = DependencyProperty.RegisterAttached("ColumnCanBeHidden", typeof(bool), typeof(ResultTableDataGrid), new PropertyMetadata(true));
        /// <summary>
        /// Gets wheter the column can be hide
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static bool GetColumnCanBeHidden(DependencyObject target)
        {
            return (bool)target.GetValue(ColumnCanBeHiddenProperty);
        }

        /// <summary>
        /// Sets wheter the column can be hide
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        public static void SetColumnCanBeHidden(DependencyObject target, bool value)
        {
            target.SetValue(ColumnCanBeHiddenProperty, value);

        }

        #endregion

        #region Cell properties

        #region Row properties

        /// <summary>
        /// Identifies whether the row is active
        /// </summary>
        public static readonly DependencyProperty RowIsActiveProperty =
           DependencyProperty.RegisterAttached("RowIsActive", typeof(bool), typeof(ResultTableDataGrid), new PropertyMetadata(false));

        /// <summary>
        /// Gets wheter the row represent by target is active
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static bool GetRowIsActive(DependencyObject target)
        {
            return (bool)target.GetValue(RowIsActiveProperty);
        }

        /// <summary>
        /// Sets wheter the row represent by target is active
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        public static void SetRowIsActive(DependencyObject target, bool value)
        {
            target.SetValue(RowIsActiveProperty, value);

        }

        #endregion

        #endregion

        #endregion

        #region Control attached properties

        #region SelectAllButtonTemplate

        /// <summary>
        /// Identifies the select all button template
        /// </summary>
        public static readonly DependencyProperty SelectAllButtonTemplateProperty =
                    DependencyProperty.Register("SelectAllButtonTemplate", typeof(ControlTemplate), typeof(ResultTableDataGrid), null);

        /// <summary>
        /// Gets or sets the select all button control template
        /// </summary>
        public ControlTemplate SelectAllButtonTemplate
        {
            get
            {
                return (ControlTemplate)GetValue(SelectAllButtonTemplateProperty);
            }
            set
            {
                SetValue(SelectAllButtonTemplateProperty, value);
            }
        }

        #endregion

        #region ActiveItem

        /// <summary>
        /// Identifies the active item
        /// </summary>
        public static readonly DependencyProperty ActiveItemProperty =
                    DependencyProperty.Register("ActiveItem", typeof(object), typeof(ResultTableDataGrid),
                    new PropertyMetadata(null, new PropertyChangedCallback(OnActiveItemChanged)));

        /// <summary>
        /// Gets or sets the active item
        /// </summary>
        public object ActiveItem
        {
            get
            {
                return GetValue(ActiveItemProperty);
            }
            set
            {
                SetValue(ActiveItemProperty, value);
            }
        }

        /// <summary>
        /// Called when ActiveItem changed
        /// </summary>
        /// <param name="d">the source</param>
        /// <param name="e">event args</param>
        private static void OnActiveItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ResultTableDataGrid grid = d as ResultTableDataGrid;

            if (e.NewValue != null && !grid.SelectedItems.Contains(e.NewValue))
                grid.SelectedItems.Add(e.NewValue);

            DataGridRow row = grid.ItemContainerGenerator.ContainerFromItem(e.OldValue) as DataGridRow;
            if (e.OldValue != null && row == null)
            {
                grid.ScrollIntoView(e.OldValue);
                grid.UpdateLayout();
                row = grid.ItemContainerGenerator.ContainerFromItem(e.OldValue) as DataGridRow;
            }
            if (row != null)
                grid.UpdateRowIsActive(row, false);

            if (e.NewValue != null)
            {
                grid.ScrollIntoView(e.NewValue);
                grid.UpdateLayout();
            }
            DataGridRow newRow = grid.ItemContainerGenerator.ContainerFromItem(e.NewValue) as DataGridRow;
            if (newRow != null)
            {
                grid.UpdateRowIsActive(newRow, true);
                grid.UpdateLayout();
            }
        }

        #endregion

        #region RowHeaderMinWidth

        /// <summary>
        /// Identifies the RowHeaderMinWidth
        /// </summary>
        public static readonly DependencyProperty RowHeaderMinWidthProperty = DependencyProperty.Register("RowHeaderMinWidth", typeof(double), typeof(ResultTableDataGrid));

        /// <summary>
        /// Gets or sets the RowHeaderMinWidth attached to the control
        /// </summary>
        public double RowHeaderMinWidth
        {
            get { return (double)GetValue(RowHeaderMinWidthProperty); }
            set { SetValue(RowHeaderMinWidthProperty, value); }
        }

        #endregion

        #region ColumnIsSelected

        /// <summary>
        /// Identifies the colum is selected
        /// </summary>
        public static readonly DependencyProperty ColumnIsSelectedProperty = DependencyProperty.RegisterAttached("ColumnIsSelected", typeof(bool), typeof(ResultTableDataGrid), new PropertyMetadata(false));

        /// <summary>
        /// Gets wheter the column is selected
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static bool GetColumnIsSelected(DependencyObject target)
        {
            return (bool)target.GetValue(ColumnIsSelectedProperty);
        }

        /// <summary>
        /// Sets wheter the column is selected
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        public static void SetColumnIsSelected(DependencyObject target, bool value)
        {
            target.SetValue(ColumnIsSelectedProperty, value);
        }

        #endregion

        #region RowHeaderAlternationIndex

        /// <summary>
        /// Identifies the RowHeaderAlternationIndex property
        /// </summary>
        public static readonly DependencyProperty RowHeaderAlternationIndexProperty =
           DependencyProperty.RegisterAttached("RowHeaderAlternationIndex", typeof(int), typeof(ResultTableDataGrid), new PropertyMetadata(0));

        /// <summary>
        /// Gets the RowHeaderAlternationIndex related to target
        /// </summary>
        /// <param name="target">The control</param>
        /// <returns></returns>
        public static int GetRowHeaderAlternationIndex(DependencyObject target)
        {
            return (int)target.GetValue(RowHeaderAlternationIndexProperty);
        }

        /// <summary>
        /// Sets the RowHeaderAlternationIndex related to target
        /// </summary>
        /// <param name="target">The control</param>
        /// <param name="value"></param>
        protected static void SetRowHeaderAlternationIndex(DependencyObject target, int value)
        {
            target.SetValue(RowHeaderAlternationIndexProperty, value);

        }

        #endregion

        /// <summary>
        /// Gets the header context menu
        /// </summary>
        public ContextMenu HeaderContextMenu { get; private set; }

        /// <summary>
        /// Gets or sets the select all button context menu
        /// </summary>
        public ContextMenu SelectAllButtonContextMenu { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Call when standard column properties was initialized
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();

            _defaultColumns = new List<DataGridColumn>(this.Columns);

            RestoreColumns();
        }


        #region Context menus

        /// <summary>
        /// Restore columns following properties defined
        /// </summary>
        public void RestoreColumns()
        {
            Columns.Clear();

            foreach (DataGridColumn column in _defaultColumns)
            {
                if (GetDisplayColumn(column))
                {
                    WelreviaDataGridListColumn listColumn = column as WelreviaDataGridListColumn;
                    if (listColumn != null)
                    {
                        int i = 0;
                        if (listColumn.HeaderCaptionList != null)
                            foreach (object headerCaption in listColumn.HeaderCaptionList)
                            {
                                DataGridTextColumn newTextColumn = new DataGridTextColumn();
                                newTextColumn.Header = headerCaption;

                                BindingRO b = new BindingRO(StringFormatter.Format("{0}[{1}]", listColumn.ListBindingName, i));

                                b.Converter = ((listColumn.Binding as BindingRO).Converter);
                                newTextColumn.Binding = b;
                                Columns.Add(newTextColumn);
                                i++;
                            }
                    }
                    else
                    {
                        Columns.Add(column);
                    }
                }
            }

            _contextmenusInitialized = false;
            if (_restoreContextMenuOnLayoutUpdated)
                InitializeTableVisualization();
        }

        /// <summary>
        /// Call when data grid is fully loaded.
        /// Use to add 'Select all' button and customize columns headers.
        /// Use to set default context menu.
        /// Use to set context menu on header
        /// Use to set style on column headers
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnResultTableDataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            InitializeTableVisualization();
            if (!_restoreContextMenuOnLayoutUpdated)
            {
                PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseRightButtonDown);
                PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseLeftButtonDown);
            }
            _restoreContextMenuOnLayoutUpdated = true;
        }

        // Call when item container genrator of control generate containers
        private void OnItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            ItemContainerGenerator generator = (ItemContainerGenerator)sender;
            if (generator.Status == GeneratorStatus.ContainersGenerated)
                InitializeRowHeaderAlternationIndex(this);
        }

        /// <summary>
        /// Call when all cells in row are loaded during active row switch
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnCellsPresenter_LayoutUpdated(object sender, EventArgs e)
        {
            // Get row container of active item
            if (ActiveItem != null && _handleActiveItemChanged)
            {
                DataGridRow row;
                row = ItemContainerGenerator.ContainerFromItem(ActiveItem) as DataGridRow;

                if (row == null)
                {
                    ScrollIntoView(ActiveItem);
                    UpdateLayout();

                    row = ItemContainerGenerator.ContainerFromItem(ActiveItem) as DataGridRow;
                }

                // Call 'SetRowIsActiveForCells' method to set properties to its cells
                if (row != null)
                {
                    SetRowIsActiveForCells(row, true);
                    _handleActiveItemChanged = false;
                }
            }
        }

        /// <summary>
        /// Call when columns order was changed.
        /// Use to order columns like the first display if columns are reordered during display
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnResultTableDataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            int i = e.Column.DisplayIndex;
            if (!Columns[i].CanUserReorder && Columns[i].Visibility == Visibility.Visible && Columns[i].MaxWidth == 0)
                i++;
            Columns.Remove(e.Column);
            Columns.Insert(i, e.Column);

            _handleActiveItemChanged = true;

            PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
        }

        /// <summary>
        /// Call when preview mouse left or right button is down.
        /// Use to restore ContextMenus after showing or dragging columns.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnResultTableDataGrid_PreviewMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            PreviewMouseRightButtonDown -= new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            UpdateContextMenuCallers();

            RegisterClickEventOnAllColumnHeaders(this);
        }

        /// <summary>
        /// Call when dragging has stoped.
        /// Use to restore ContextMenus after dragging columns and to register '_selectedColumnHeader' 'Click' event on all columns.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnResultTableDataGrid_ColumnHeaderDragCompleted(object sender, DragCompletedEventArgs e)
        {
            UpdateContextMenuCallers();

            RegisterClickEventOnAllColumnHeaders(this);
        }

        /// <summary>
        /// Call when selected cells changed
        /// Used when column is selected and when current row changed (current row is not selected)
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnResultTableDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            SelectedCellsChanged -= new SelectedCellsChangedEventHandler(OnResultTableDataGrid_SelectedCellsChanged);
            SelectionChanged -= new SelectionChangedEventHandler(OnResultTableDataGrid_SelectionChanged);
            // Add removed cells to selected cells (to avoid bug when changing rows)
            if (_selectedByMouse)
            {
                if (SelectedCells.Count > 0 && e.AddedCells.Count == 0 && e.RemovedCells.Count > 0)
                {
                    foreach (var removedCell in e.RemovedCells)
                        SelectedCells.Add(removedCell);
                    if (_prevSelectedItems != null)
                    {
                        foreach (var prevItem in _prevSelectedItems)
                            SelectedItems.Add(prevItem);
                    }
                }
            }

            ResultTableDataGrid grid = sender as ResultTableDataGrid;
            DataGridRow row;

            // Restore active status on previous active rows on mouse down
            if (_prevSelectedItems != null && !_selectedByMouse)
            {
                foreach (var item in _prevSelectedItems)
                {
                    row = grid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null)
                    {
                        grid.UpdateRowIsActive(row, false);
                        grid.UpdateLayout();

                        if (e.RemovedCells.Count <= 0 || e.AddedCells.Count <= 0)
                            grid.SelectedItems.Clear();
                    }
                }
            }

            // Unselect last selected column header (to avoid bug when changing rows)
            if (_selectedDataGridColumnHeader != null)
            {
                SetColumnIsSelected(_selectedDataGridColumnHeader, false);
                _selectedDataGridColumnHeader = null;
            }

            // Clear current previous selected items
            _prevSelectedItems = null;

            SelectionChanged += new SelectionChangedEventHandler(OnResultTableDataGrid_SelectionChanged);
            SelectedCellsChanged += new SelectedCellsChangedEventHandler(OnResultTableDataGrid_SelectedCellsChanged);
        }

        // Call when preview mouse right button is down, hide the 'Hide column' menu item
        private void OnResultTableDataGrid_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _hideColumnMenuItem.Visibility = Visibility.Collapsed;
            _selectedByMouse = true;
        }

        /// <summary>
        /// Call when preview mouse left button is down.
        /// Use to detect if it is simple selection (false) or mouse down on a previously selected row (true).
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        void OnResultTableDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _selectedByMouse = false;
        }

        /// <summary>
        /// Call when preview mouse right button is up on column header.
        /// Use to display context menu only on header column or control context menu.
        /// Active or desactive hide column menu item.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">Mouse event args</param>
        private void OnColumnHeaderElement_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _selectedColumnHeader = sender as DataGridColumnHeader;
            if (_selectedColumnHeader != null)
            {
                _hideColumnMenuItem.Visibility = Visibility.Visible;
                _hideColumnMenuItem.IsEnabled = GetColumnCanBeHidden(_selectedColumnHeader);
            }
            else
                _hideColumnMenuItem.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Call when column header is clicked (Mouse down and mouse up). 
        /// Use to unselect selected items and select only items from selected column, set a property attached to column header to indicate it's selected.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DataGridColumnHeader && Items.Count > 0)
            {
                SelectSelectedColumnCells((sender as DataGridColumnHeader).Column);

                _selectedDataGridColumnHeader = sender as DataGridColumnHeader;
                SetColumnIsSelected(sender as DependencyObject, true);
            }
        }

        /// <summary>
        /// Call when SelectionChanged
        /// Use to have previous selected cells
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">selection event args</param>
        private void OnResultTableDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _prevSelectedItems = e.RemovedItems;
        }

        /// <summary>
        /// Call when context menu 'Show columns menu item' is preview mouse up.
        /// Use to have all columns with display property in result table displayed
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnShowColumnsMenuEntryItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            _handleActiveItemChanged = true;
            PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
        }

        /// <summary>
        /// Call when context menu 'Show all columns' is preview mouse down (before the next PreviewMouseup event occurs)
        /// Use to check result table menu items
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnShowAllColumnsMenuItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            foreach (MenuItem item in _showColumnsMenuItem.Items)
            {
                item.IsChecked = true;
            }
            _handleActiveItemChanged = true;
            PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
        }

        /// <summary>
        /// Call when 'Restore columns' context menu item is mouse down
        /// Use to restore columns order, display and visibility initial state
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnRestoreColumnsMenuItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            RestoreColumns();

            _handleActiveItemChanged = true;

            UpdateLayout();
            PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
            PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
        }

        /// <summary>
        /// Call when column contextmenu 'hide column' item is mouse up
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void OnHideColumnMenuItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            HideColumn();
        }

        #endregion

        #endregion

        #region Members

        // Initialize datagrid and add select all button
        private void InitializeTableVisualization()
        {
            Style s;
            if ((s = FindResource("DataGridColumnStyle") as Style) != null)
                ColumnHeaderStyle = s;

            _headerButton = FindSelectAllButton(this);
            if (_headerButton != null)
                InitializeSelectAllButton();

            InitializeColumnContextMenus();
            SetDefaultContextMenus(this);

            if (CanUserReorderColumns && _restoreColumnsMenuItem.Parent == null)
                HeaderContextMenu.Items.Add(_restoreColumnsMenuItem);
        }

        /// <summary>
        /// Set the active state to the row, its row header and its cells
        /// </summary>
        private void UpdateRowIsActive(DataGridRow row, bool valueToSet)
        {
            SetRowIsActive(row, valueToSet);

            // Set row active visibility to row header
            DataGridRowHeader rowHeader = FindRowHeaderForRow(row);
            if (rowHeader != null)
                SetRowIsActive(rowHeader, valueToSet);

            // Force cells to load
            DataGridCellsPresenter cellsPresenter = GetDataGridCellsPresenter(row);
            if (cellsPresenter != null)
            {
                if (valueToSet)
                    cellsPresenter.LayoutUpdated += new EventHandler(OnCellsPresenter_LayoutUpdated);
                else
                    cellsPresenter.LayoutUpdated -= new EventHandler(OnCellsPresenter_LayoutUpdated);

                SetRowIsActiveForCells(row, valueToSet);
            }
        }

        // Initialize all select all button related attributes
        private void InitializeSelectAllButton()
        {
            if (SelectAllButtonTemplate != null)
            {
                _headerButton.Template = SelectAllButtonTemplate;
                _headerButton.MinWidth = RowHeaderMinWidth;
            }
            if (SelectAllButtonContextMenu != null)
                _headerButton.ContextMenu = SelectAllButtonContextMenu;
            else
                _headerButton.ContextMenu = HeaderContextMenu;

            SetColumnCanBeHidden(_headerButton, false);
            _headerButton.MouseRightButtonDown += new MouseButtonEventHandler(OnColumnHeaderElement_MouseRightButtonDown);
        }

        // Create and apply context menu sets to related controls
        private void InitializeColumnContextMenus()
        {
            if (!_contextmenusInitialized)
            {
                CreateShowColumnsContextMenu();
                _contextmenusInitialized = true;
            }

            SetHeaderContextMenuToAllDataGridHeaders(this);

            // Register Click event on all column headers to unselect cells and set one banlue header
            RegisterClickEventOnAllColumnHeaders(this);

            // Active or desactive show columns and show all columns menu items
            _showColumnsMenuItem.IsEnabled = HasInvisibleColumns();
            _showAllColumnsMenuItem.IsEnabled = HasInvisibleColumns();
        }

        // Create 'Show' context menu columns sub menu, bind it's isChecked property and register PreviewMouseUp to restore last context menu to restore selected rows
        private void CreateShowColumnsContextMenu()
        {
            _showColumnsMenuItem.Items.Clear();

            foreach (DataGridColumn column in Columns)
            {
                if (GetDisplayColumn(column))
                {
                    MenuItem menuItem = new MenuItem();
                    BindingRW isCheckedBinding, visibilityBinding;
                    // Binding isChecked property to column visibility converting boolean value with VisibilityToBoolConverter
                    isCheckedBinding = new BindingRW("Visibility");
                    isCheckedBinding.Converter = new VisibilityToBoolConverter();
                    isCheckedBinding.Source = column;

                    menuItem.Header = column.Header;
                    menuItem.IsCheckable = true;
                    menuItem.IsChecked = true;
                    menuItem.SetBinding(MenuItem.IsCheckedProperty, isCheckedBinding);
                    // Binding visibility of menu item with BoolToVisibilityConverter
                    visibilityBinding = new BindingRW("IsVisibleByDefault");
                    visibilityBinding.Source = menuItem;
                    visibilityBinding.Converter = _boolToVisibilityConverter;
                    visibilityBinding.ConverterParameter = "ColumnVisibility";
                    menuItem.SetBinding(MenuItem.VisibilityProperty, visibilityBinding);

                    menuItem.PreviewMouseUp += new MouseButtonEventHandler(OnShowColumnsMenuEntryItem_PreviewMouseUp);
                    
                    column.Visibility = (Visibility)_boolToVisibilityConverter.Convert(GetIsVisibleByDefault(column), null, null, null);

                    _showColumnsMenuItem.Items.Add(menuItem);
                }
                else
                    column.Visibility = Visibility.Collapsed;
            }
        }

        // Set default context menu to datagrid headers and cells, use to have header context menu on header and default context menu on empty row and columns space
        private void SetDefaultContextMenus(DependencyObject element)
        {
            if (element is ScrollViewer)
                (element as ScrollViewer).ContextMenu = HeaderContextMenu;

            if (element is ScrollContentPresenter)
            {
                (element as ScrollContentPresenter).ContextMenu = ContextMenu;
                return;
            }

            int childCount = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                SetDefaultContextMenus(child);
            }
        }

        // Update ContextMenus after columns are dragged
        private void UpdateContextMenuCallers()
        {
            // If has any visible columns
            if (HasVisibleColumns())
            {
                // This block is executed only once when columns are dragged below header after 'show' context menu
                if (_contextMenuHasBeenMovedToCell)
                {
                    _contextMenuHasBeenMovedToCell = false;
                    ContextMenu.Items.Remove(_showAllColumnsMenuItem);
                    ContextMenu.Items.Remove(_showColumnsMenuItem);

                    HeaderContextMenu.Items.Add(_showColumnsMenuItem);
                    HeaderContextMenu.Items.Add(_hideColumnMenuItem);
                    HeaderContextMenu.Items.Add(_showAllColumnsMenuItem);

                    if (ContextMenu.Items.IsEmpty)
                        ContextMenu = null;
                }
                // Set ContextMenu for new drag order
                SetHeaderContextMenuToAllDataGridHeaders(this);
            }
            // Else (no visible columns) and only if buttonheader has a width (was not ask after a) show context menu or b) columns was reordered or not reordered only. It is to set on first reorder column
            else if (_headerButton != null && _headerButton.ActualWidth == 0)
            {
                _contextMenuHasBeenMovedToCell = true;
                if (ContextMenu == null)
                    ContextMenu = new ContextMenu();
                HeaderContextMenu.Items.Clear();
                // Move show columns and show all columns context menu items to cell context menu
                ContextMenu.Items.Add(_showColumnsMenuItem);
                ContextMenu.Items.Add(_showAllColumnsMenuItem);
            }
            if (!HasInvisibleColumns())
            {
                _showColumnsMenuItem.IsEnabled = false;
                _showAllColumnsMenuItem.IsEnabled = false;
            }
        }

        // Hide selected column
        private void HideColumn()
        {
            if (_selectedColumnHeader != null)
            {
                foreach (DataGridColumn column in Columns)
                {
                    // Compare selected header to column headers
                    if (column.DisplayIndex == _selectedColumnHeader.DisplayIndex)
                    {
                        // Remove mouse down to get column consistency after show columns and restore columns action
                        _selectedColumnHeader.MouseRightButtonDown -= new MouseButtonEventHandler(OnColumnHeaderElement_MouseRightButtonDown);
                        _selectedColumnHeader = null;
                        // Hide column
                        column.Visibility = Visibility.Collapsed;
                        // Active show columns and show all columns menu items
                        _showColumnsMenuItem.IsEnabled = true;
                        _showAllColumnsMenuItem.IsEnabled = true;

                        PreviewMouseRightButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);
                        PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnResultTableDataGrid_PreviewMouseButtonDown);

                        break;
                    }
                }
            }
        }

        // Indicate if has visible columns
        private bool HasVisibleColumns()
        {
            bool hasVisibleColumn = false;
            foreach (DataGridColumn column in Columns)
                if (column.Visibility == Visibility.Visible)
                {
                    hasVisibleColumn = true;
                    break;
                }
            return hasVisibleColumn;
        }

        // Indicate if has invisible columns
        private bool HasInvisibleColumns()
        {
            bool hasInvisibleColumn = false;
            foreach (DataGridColumn column in Columns)
                if (GetDisplayColumn(column) && column.Visibility == Visibility.Collapsed)
                {
                    hasInvisibleColumn = true;
                    break;
                }
            return hasInvisibleColumn;
        }

        // Update visibility dependency properties to match new states
        private void SetRowIsActiveForCells(DataGridRow row, bool valueToSet)
        {
            DataGridCellsPresenter cellsPresenter = GetDataGridCellsPresenter(row);
            if (cellsPresenter != null)
            {
                DataGridCell cell = null;
                foreach (DataGridColumn column in Columns)
                {
                    cell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column.DisplayIndex);

                    if (cell == null)
                    {
                        ScrollIntoView(row, column);
                        cell = (DataGridCell)cellsPresenter.ItemContainerGenerator.ContainerFromIndex(column.DisplayIndex);
                    }

                    if (cell != null)
                        SetRowIsActive(cell, valueToSet);
                }
            }
        }

        // Select cells for a column
        private void SelectSelectedColumnCells(DataGridColumn selectedColumn)
        {
            DataGridRow row;
            DataGridCell cell;

            SelectedCells.Clear();
            // Parse through all rows
            foreach (var item in Items)
            {
                row = ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (row != null)
                {
                    // Find cells presenter
                    DataGridCellsPresenter presenter = GetDataGridCellsPresenter(row);
                    cell = null;
                    if (presenter != null)
                    {
                        cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(selectedColumn.DisplayIndex);
                        if (cell == null)
                        {
                            ScrollIntoView(row, selectedColumn);
                            cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(selectedColumn.DisplayIndex);
                        }
                    }
                    // If not null, select it
                    if (cell != null)
                        cell.IsSelected = true;
                }
            }
            SetColumnIsSelected(selectedColumn, true);
        }

        //Set header context menu to all column headers
        private void SetHeaderContextMenuToAllDataGridHeaders(DependencyObject element)
        {
            DataGridColumnHeader header = element as DataGridColumnHeader;
            if (header != null)
            {
                header.ContextMenu = HeaderContextMenu;
                header.MouseRightButtonDown += new MouseButtonEventHandler(OnColumnHeaderElement_MouseRightButtonDown);

                // Set style and can be hidden attribute to default header column (Reported on scrollbar)
                if (header.DisplayIndex == -1)
                {
                    header.Style = ColumnHeaderStyle;
                    SetColumnCanBeHidden(header, false);
                }
                // Set Can be hide attribute for column headers
                foreach (DataGridColumn column in Columns)
                {
                    if (column.DisplayIndex == header.DisplayIndex)
                    {
                        SetColumnCanBeHidden(header, GetColumnCanBeHidden(column));
                        break;
                    }
                }
            }
            else
            {
                int childCount = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < childCount; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(element, i);
                    SetHeaderContextMenuToAllDataGridHeaders(child);
                }
            }
        }

        //Add event to all datagrid column headers
        private void RegisterClickEventOnAllColumnHeaders(DependencyObject element)
        {
            DataGridColumnHeader header = element as DataGridColumnHeader;
            if (header != null)
            {
                header.Click += new RoutedEventHandler(OnColumnHeader_Click);
                return;
            }

            int childCount = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                RegisterClickEventOnAllColumnHeaders(child);
            }
        }

        //Set position index od row header to row properties
        private void InitializeRowHeaderAlternationIndex(DependencyObject element)
        {
            DataGridRowHeader header = element as DataGridRowHeader;
            if (header != null)
            {
                DependencyObject parent = header;
                while (!(parent is DataGridRow))
                    parent = VisualTreeHelper.GetParent(parent);
                SetRowHeaderAlternationIndex(parent, (parent as DataGridRow).AlternationIndex);
                SetRowHeaderAlternationIndex(header, (parent as DataGridRow).AlternationIndex);
                return;
            }

            int childCount = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                InitializeRowHeaderAlternationIndex(child);
            }
        }

        // Search DataGridCellsPresenter
        private static DataGridCellsPresenter GetDataGridCellsPresenter(DependencyObject element)
        {
            DataGridCellsPresenter presenter = element as DataGridCellsPresenter;
            if (presenter == null)
            {
                int childCount = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < childCount; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(element, i);

                    presenter = GetDataGridCellsPresenter(child);
                    if (presenter != null)
                        break;
                }
            }
            return presenter;
        }

        // Search 'Select all' button
        private Button FindSelectAllButton(DependencyObject element)
        {
            Button headerButton = element as Button;
            if (headerButton != null && FindPolygon(headerButton) != null)
                return headerButton;

            int childCount = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                headerButton = FindSelectAllButton(child);
                if (headerButton != null)
                    return headerButton;
            }

            return null;
        }

        // Search Polygon associated to 'Select all' button
        private Polygon FindPolygon(DependencyObject element)
        {
            Polygon polygon = element as Polygon;
            if (polygon != null)
                return polygon;

            int childCount = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                polygon = FindPolygon(child);
                if (polygon != null)
                    return polygon;
            }
            return null;
        }

        // Search DataGridHeader
        private static DataGridRowHeader FindRowHeaderForRow(DependencyObject element)
        {
            DataGridRowHeader header = element as DataGridRowHeader;
            if (header == null)
            {
                int childCount = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < childCount; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(element, i);

                    header = FindRowHeaderForRow(child);
                    if (header != null)
                        break;
                }
            }
            return header;
        }

        #endregion
    }

    #endregion

}
