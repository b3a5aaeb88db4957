/*
 * Drives keyboard and mouse handling over a set of sample buttons and one sample info text box,
 * passing selection and edits to the SampleInformationViewModel in DataContext. _LastFocusedButton
 * remembers the button whose sample is being edited, so arrow, Tab and Return keys typed in the
 * text box move focus among the buttons, and each newly focused button hands focus back to the
 * text box. Focusing a button selects its sample and, without Ctrl, marks it as the end of the
 * selection; Ctrl plus a mouse press adds a sample instead, and dragging with the left button
 * extends the selection. When no button is remembered, Loaded and Apply fall back to a button
 * found under CONT_Buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.ObjectModel.Models.OrderData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.ProcessUI.SampleInformation
{
  public partial class SampleInformationView : WelreviaViewBase, ISampleInformationView
  {
    /// <summary>
    /// Null until a button gets focus or the view loads; Import on a read-only view clears it
    /// again.
    /// </summary>
    private Button _LastFocusedButton = null;
    /// <summary>
    /// Cleared on every mouse press and set by a later move with the left button held, so extending
    /// a selection needs at least one move after the press.
    /// </summary>
    private bool _MouseDown = false;

    public SampleInformationView()
    {
      this.BeforeInitialize();
      InitializeComponent();
      this.AfterInitialize();
    }

    private void TxtSampleInfo_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      // With no remembered button, every key reaches the text box unchanged.
      if (_LastFocusedButton == null)
        return;

      if (e.Key == Key.Right)
      {
        // Moving focus off the remembered button raises Button_GotFocus on its neighbour, which
        // selects that sample and puts focus back into the text box.
        _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        e.Handled = true;
      }

      if (e.Key == Key.Left)
      {
        _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
        e.Handled = true;
      }
      if (e.Key == Key.Up)
      {
        _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
        e.Handled = true;
      }
      if (e.Key == Key.Down)
      {
        _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
        e.Handled = true;
      }

      if (e.Key == Key.Tab)
      {
        // Modifiers must equal Shift exactly, so Ctrl+Shift+Tab moves forward, not back.
        if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
          _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
        else
          _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        e.Handled = true;
      }

      // Return stores the typed value and then steps to the next sample, so values can be entered
      // one after another.
      if (e.Key == Key.Return)
      {
        SampleInformationViewModel sampleInfoVM = (SampleInformationViewModel)DataContext;
        sampleInfoVM.ApplyChangesCommand.Execute(null);
        _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        e.Handled = true;
      }

      // Ctrl+V goes to the view model's paste command, and marking the key handled in the preview
      // stage keeps it from reaching the text box.
      if ((e.Key == Key.V) && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
      {
        SampleInformationViewModel sampleInfoVM = (SampleInformationViewModel)DataContext;
        sampleInfoVM.PasteFromClipboardCommand.Execute(null);
        e.Handled = true;
      }
    }

    private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Capture taken here is released again in Button_PreviewMouseMove once the pointer is over a
      // TextBlock.
      if (_LastFocusedButton != null)
        _LastFocusedButton.CaptureMouse();
    }

    private void Button_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.LeftButton == MouseButtonState.Pressed)
        _MouseDown = true;
    }

    private void Button_PreviewMouseMove(object sender, MouseEventArgs e)
    {
      Point pos = e.GetPosition(this);
      Button sampleButton = (Button)sender;
      HitTestResult ht = VisualTreeHelper.HitTest(this.ViewModel.View as Visual, pos);
      if ((ht != null) && (ht.VisualHit is TextBlock) && _LastFocusedButton != null)
        _LastFocusedButton.ReleaseMouseCapture();
      var vm = (SampleInformationViewModel)DataContext;
      // Extends the selection to this button only during a drag: left button held, a move recorded
      // since the press, no capture on this button, and Ctrl not held.
      if (e.LeftButton == MouseButtonState.Pressed && !sampleButton.IsMouseCaptured && _MouseDown && (Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
        SetLastSelectionOnButton(vm, (Button)sender);
    }

    private void Button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      _MouseDown = false;
      // With Ctrl the pressed sample's column and row are added to the selection; without Ctrl
      // only the drag flag is reset.
      if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
      {
        var viewModel = (SampleInformationViewModel)DataContext;
        Button button = (Button)sender;
        if (button != null)
        {
          var data = new SampleCoordinatesOnPlate();
          data.Column = ((PhysicalSample)button.DataContext).ColumnId;
          data.Row = ((PhysicalSample)button.DataContext).RowId;
          viewModel.AddSampleToSelection(data);
        }
      }
    }

    private void TxtSampleInfo_TextChanged(object sender, TextChangedEventArgs e)
    {
      var tb = (TextBox)sender;
      var vm = (SampleInformationViewModel)DataContext;
      vm.VerifyTextSampleInfo(tb.Text);
    }

    private void TxtSampleInfo_ToolTipOpening(object sender, ToolTipEventArgs e)
    {
      var tb = (TextBox)sender;
      // Marking the event handled suppresses the tooltip, so it appears only for text of 31
      // characters or more; 30 characters shows none.
      e.Handled = tb.Text.Length < 31;
    }

    private void Button_GotFocus(object sender, RoutedEventArgs e)
    {
      _LastFocusedButton = (Button)sender;
      SetFocusOnButton((SampleInformationViewModel)DataContext, _LastFocusedButton);
    }

    private void SampleInfoView_Loaded(object sender, RoutedEventArgs e)
    {
      // A read-only view leaves focus where it is.
      if (!(DataContext as SampleInformationViewModel).IsSampleInfoEditable)
        return;

      // A remembered button is dropped when the view model has no selected sample info, so focus
      // starts again from CONT_Buttons.
      if (_LastFocusedButton != null && (DataContext as SampleInformationViewModel).SelectedSampleInfo == null)
        _LastFocusedButton = null;
      Button firstEditableButton = null; ;
      if (_LastFocusedButton == null)
        firstEditableButton = (Button)Utils.GetDescendantByType(CONT_Buttons, typeof(Button));
      else
        firstEditableButton = _LastFocusedButton;
      _LastFocusedButton = firstEditableButton;
      FocusManager.SetFocusedElement(this, firstEditableButton);

      // Focus ends in the text box with its text selected, so typing replaces the current value.
      TXT_SampleInfo.SelectAll();
      TXT_SampleInfo.Focus();
    }

    private void Apply_Clicked(object sender, RoutedEventArgs e)
    {
      var vm = (SampleInformationViewModel)DataContext;
      vm.ApplyChangesCommand.Execute(null);
      // With no remembered button there is nothing to move from, so a button under CONT_Buttons is
      // focused directly.
      if (_LastFocusedButton == null)
      {
        _LastFocusedButton = (Button)Utils.GetDescendantByType(CONT_Buttons, typeof(Button));
        FocusManager.SetFocusedElement(this, _LastFocusedButton);
        return;
      }
      _LastFocusedButton.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
    }

    private void Reset_Clicked(object sender, RoutedEventArgs e)
    {
      var vm = (SampleInformationViewModel)DataContext;

      // Reset always restarts at the button found under CONT_Buttons and selects its sample,
      // whatever was focused before.
      var firstButton = Utils.GetDescendantByType(CONT_Buttons, typeof(Button)) as Button;
      _LastFocusedButton = firstButton;
      SetFocusOnButton(vm, firstButton);
    }

    private void Import_Clicked(object sender, RoutedEventArgs e)
    {
      var vm = DataContext as SampleInformationViewModel;

      // On a read-only view the remembered button is forgotten, so the next load begins without
      // it.
      if (!vm.IsSampleInfoEditable)
      {
        _LastFocusedButton = null;
        return;
      }

      TXT_SampleInfo.SelectAll();
      TXT_SampleInfo.Focus();
    }


    private void SetFocusOnButton(SampleInformationViewModel viewModel, Button button)
    {
      FocusManager.SetFocusedElement(this, button);
      var data = (PhysicalSample)button.DataContext;
      // The sample becomes SelectedSample only if the command accepts its SampleInfo; otherwise
      // the previous selection stays.
      if (viewModel.SampleInfoSelectedCommand.CanExecute(data.SampleInfo))
      {
        viewModel.SelectedSample = (PhysicalSample)button.DataContext;
        viewModel.SampleInfoSelectedCommand.Execute(data.SampleInfo);
      }

      TXT_SampleInfo.SelectAll();
      TXT_SampleInfo.Focus();

      // With Ctrl held the mouse press handler has already added this sample, so the end of the
      // selection is not moved.
      if ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control)
        SetLastSelectionOnButton(viewModel, button);
    }

    private void SetLastSelectionOnButton(SampleInformationViewModel viewModel, Button button)
    {
      // The selection end is given by the sample's column and row on the plate, not by the button.
      var data = new SampleCoordinatesOnPlate();
      data.Column = ((PhysicalSample)button.DataContext).ColumnId;
      data.Row = ((PhysicalSample)button.DataContext).RowId;
      viewModel.SetLastSampleInSelection(data);
    }
  }
}
