/*
 * Code-behind for the file-or-directory chooser dialog view. When the view loads it adds keyboard
 * shortcuts and subscribes to view-model events, and when it unloads it unsubscribes. It also
 * forwards double-clicks on the files grid to the view model's DoubleClickOnItemInfo command and
 * manages focus and selection in that grid. The Enter binding for ClickOnOkButton is attached to
 * the grid only while a row is selected. When ImportMultipleFiles is set, the grid selection is
 * copied into SelectedItemInfos, and _firstListViewItemFocused links the focus handler to the
 * key-up handler. Every handler casts DataContext to FileOrDirectoryChooseDialogViewModel, so the
 * DataContext must be of that type.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public partial class FileOrDirectoryChooseDialogView : 
        WelreviaViewBase, 
        IFileOrDirectoryChooseDialogView
    {
        /// <summary>
        /// Set only when the focus handler auto-selected the first row; the next key release clears
        /// it, so the jump to the last row on Up can happen just once after that auto-selection.
        /// </summary>
        private bool _firstListViewItemFocused;

        /// <summary>
        /// The Enter binding currently on the grid, or null when there is none; checking it for
        /// null keeps repeated selection changes from stacking duplicate bindings.
        /// </summary>
        private KeyBinding _okKeyBinding;

        public FileOrDirectoryChooseDialogView()
        {
            LicenseManager.Validate(typeof(FileOrDirectoryChooseDialogView));

            this.BeforeInitialize();

            this.InitializeComponent();

            this.AfterInitialize();
        }

        private void OnFlushScrollbar(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Whenever ItemInfos changes, for example after entering another folder, the grid
            // scrolls back to its first row; the count check is needed because an empty list has
            // no Items[0].
            if (this.GrdFilesAndFolders.Items.Count > 0)
                this.GrdFilesAndFolders.ScrollIntoView(this.GrdFilesAndFolders.Items[0]);
        }

        private void OnListFilesAndFolders_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FileOrDirectoryChooseDialogViewModel viewModel = (FileOrDirectoryChooseDialogViewModel)this.DataContext;

            // An empty name means nothing is selected, so a double-click on an empty area of the
            // grid does nothing.
            string fileOrDirectoryName = this.GetSelectedItemInfoName();

            if (!string.IsNullOrEmpty(fileOrDirectoryName))
            {
                if (viewModel.DoubleClickOnItemInfo.CanExecute(fileOrDirectoryName))
                {
                    viewModel.DoubleClickOnItemInfo.Execute(fileOrDirectoryName);
                    // After the command runs, focus goes back to the input combo box so the user
                    // can type straight away.
                    this.CmbInputBox.Focus();
                }
            }
        }

        private string GetSelectedItemInfoName()
        {
            if (this.GrdFilesAndFolders.SelectedItems.Count > 0)
            {
                // Only the first selected row is used, even when several are selected; the cast
                // requires that the grid rows are ItemInfo objects.
                ItemInfo itemInfo = (ItemInfo)this.GrdFilesAndFolders.SelectedItems[0];
                return itemInfo.FileOrDirectoryName;
            }

            return string.Empty;
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "XY: This handler is registered in xaml code.")]
        private void FileOrDirectoryChooseDialogView_Loaded(object sender, RoutedEventArgs e)
        {
            // Escape runs CancelCommand and Backspace goes up one folder; because these are
            // view-level bindings they are added here, where DataContext is expected to be set
            // already.
            this.InputBindings.Add(new KeyBinding(
                ((FileOrDirectoryChooseDialogViewModel)this.DataContext).CancelCommand, 
                new KeyGesture(Key.Escape)));

            this.InputBindings.Add(new KeyBinding(
                ((FileOrDirectoryChooseDialogViewModel)this.DataContext).ClickOnGoUpOneFolderButton,
                new KeyGesture(Key.Back)));

            FileOrDirectoryChooseDialogViewModel viewModel = (FileOrDirectoryChooseDialogViewModel)this.DataContext;
            // Any change to the listed items triggers OnFlushScrollbar, which scrolls back to the
            // top.
            viewModel.ItemInfos.CollectionChanged += this.OnFlushScrollbar;

            // Regarding drive and folders changing,
            // this viewmodel event allows to get focus on the file/folder list
            viewModel.SubdirectoryEntered += this.DataContext_SubdirectoryEntered;

            // If the user types somethiing the combobox should start reacting
            this.CmbInputBox.Focus();
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "XY: This handler is registered in xaml code.")]
        private void FileOrDirectoryChooseDialogView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.InputBindings.Remove(
                new KeyBinding(
                    ((FileOrDirectoryChooseDialogViewModel)this.DataContext).CancelCommand,
                    new KeyGesture(Key.Escape)));

            this.InputBindings.Remove(
                new KeyBinding(
                    ((FileOrDirectoryChooseDialogViewModel)this.DataContext).ClickOnGoUpOneFolderButton,
                    new KeyGesture(Key.Back)));

            // Unsubscribing here stops the view model from keeping this view's handlers alive
            // after the view is unloaded.
            FileOrDirectoryChooseDialogViewModel viewModel = (FileOrDirectoryChooseDialogViewModel)this.DataContext;
            viewModel.ItemInfos.CollectionChanged -= this.OnFlushScrollbar;

            viewModel.SubdirectoryEntered -= this.DataContext_SubdirectoryEntered;
        }

        private void GrdFilesAndFolders_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.GrdFilesAndFolders.SelectedItem != null)
            {
                // The ok button can only be enabled if the OK-button has not the focus when the user presses enter key
                if (this._okKeyBinding == null)
                {
                    this._okKeyBinding = new KeyBinding(
                        ((FileOrDirectoryChooseDialogViewModel)this.DataContext).ClickOnOkButton,
                        new KeyGesture(Key.Return));
                    this.GrdFilesAndFolders.InputBindings.Add(this._okKeyBinding);
                }
            }
            else
            {
                // When the selection is cleared the binding is dropped and the field is reset, so
                // the next selection creates a new binding.
                this.GrdFilesAndFolders.InputBindings.Remove(this._okKeyBinding);
                this._okKeyBinding = null;
            }

            FileOrDirectoryChooseDialogViewModel viewModel = (FileOrDirectoryChooseDialogViewModel)this.DataContext;
            if (viewModel.ImportMultipleFiles)
            {
                // The list is cleared and rebuilt from the grid's SelectedItems on every change,
                // so SelectedItemInfos matches the grid exactly, including rows that were
                // deselected.
                viewModel.SelectedItemInfos.Clear();
                IList<ItemInfo> itemInfos = viewModel.SelectedItemInfos;
                foreach (ItemInfo itemInfo in this.GrdFilesAndFolders.SelectedItems)
                    itemInfos.Add(itemInfo);
            }
        }

        private void GrdFilesAndFolders_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (this.GrdFilesAndFolders.Items.Count > 0)
            {
                if (this.GrdFilesAndFolders.SelectedItems.Count == 0)
                {
                    // When the grid gets focus with rows but no selection, the first row is
                    // selected and the flag records that this selection was automatic.
                    this.GrdFilesAndFolders.SelectedItem = this.GrdFilesAndFolders.Items[0];
                    this._firstListViewItemFocused = true;
                }
            }
        }

        private void DataContext_SubdirectoryEntered(object sender, System.EventArgs e)
        {
            // When Drive or Folder has changed via dropdown or path has been typed 
            this.ListByDrive.Focus();
        }

        private void GrdFilesAndFolders_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // After arrow up, focus must be on last item, not on first of list.
            if (this._firstListViewItemFocused)
            {
                this._firstListViewItemFocused = false;

                // Example: with 5 rows, tabbing into the grid selects row 0; if the key released
                // is Up, the selection moves to row 4. The selection mode is saved, forced to
                // Single for the assignment, and then restored.
                if (Key.Up.Equals(e.Key))
                {
                    System.Windows.Controls.DataGridSelectionMode selectionMode = this.GrdFilesAndFolders.SelectionMode;
                    this.GrdFilesAndFolders.SelectionMode = System.Windows.Controls.DataGridSelectionMode.Single;
                    this.GrdFilesAndFolders.SelectedItem = this.GrdFilesAndFolders.Items[this.GrdFilesAndFolders.Items.Count - 1];
                    this.GrdFilesAndFolders.SelectionMode = selectionMode;
                }
            }
        }
    }
}
