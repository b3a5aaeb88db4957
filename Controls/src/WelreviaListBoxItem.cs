using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welrevia.Controls;

/// <summary>
/// Custom List Box Item used as the item container of the WelreviaListBox.<br />
/// WelreviaListBoxItem is ListBoxItem that have ability to enables multiple selection managements.<br />
/// Clicking an already selected item keeps the current selections while the mouse button is pressed<br />
/// and restores the resulting selection when the mouse button is released.<br />
/// Mouse input is ignored while the Alt key is pressed.
/// </summary>
public class WelreviaListBoxItem : ListBoxItem
{
    private List<object> _mergeSelectedItems;
    private List<object> _selectedItems;
    private bool _needsRestoreSelection;

    /// <summary>
    /// initializes a new instance of the <see cref="WelreviaListBoxItem"/> class.
    /// </summary>
    public WelreviaListBoxItem()
    {
        _mergeSelectedItems = new List<object>();
        _selectedItems = new List<object>();
    }

    /// <summary>
    /// Get WelreviaListBox that is parent of this ListBoxItem.
    /// </summary>
    /// <returns></returns>
    private WelreviaListBox? FindParentWelreviaListBox()
    {
        Visual visual = this;
        while (visual is not null && visual is not WelreviaListBox)
        {
            visual = (Visual)VisualTreeHelper.GetParent(visual);
        }
        return visual as WelreviaListBox;
    }

    /// <summary>
    /// Override MouseLeftButtonDown event.
    /// This method do nothing to ignore base.MouseLeftButtonDown event if Alt key is pressed
    /// </summary>
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        SelectionEvent(e);
    }

    public void SelectionEvent(MouseButtonEventArgs e)
    {
        //Do nothing to ignore base.MouseLeftButtonDown event if Alt key is pressed
        if (Keyboard.Modifiers == ModifierKeys.Alt)
            return;

        _needsRestoreSelection = false;
        if (IsSelected)
        {
            _mergeSelectedItems.Clear();
            _selectedItems.Clear();
            //Callback standard MouseDown method and mouse move event
            var lb = FindParentWelreviaListBox();
            _mergeSelectedItems.AddRange(lb.SelectedItems.Cast<object>());
            base.OnMouseLeftButtonDown(e);
            _selectedItems.AddRange(lb.SelectedItems.Cast<object>());
            lb.SetSelectedItemsRange(_mergeSelectedItems);
            _needsRestoreSelection = true;
        }
        else
            base.OnMouseLeftButtonDown(e);
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        //Do nothing if Alt key is pressed
        if (Keyboard.Modifiers == ModifierKeys.Alt)
            return;

        //Restore the selection made by the mouse down event
        if (_needsRestoreSelection)
        {
            WelreviaListBox lb = FindParentWelreviaListBox();
            lb.SetSelectedItemsRange(_selectedItems);
            _needsRestoreSelection = false;
        }
        _selectedItems.Clear();
        _mergeSelectedItems.Clear();
    }
}
