/*
 * Code-behind for a preview view that shows two separation time slider values as culture-formatted
 * text and passes user actions to the view model's PreviewDataContext. The separation time
 * adjustment is applied only when a slider is released by mouse or by a Left or Right arrow key,
 * and only if CanExecuteSeparationTimeAdjustment allows it. Zoom rectangle changes become the
 * context's CurrentViewport. Every handler casts DataContext to PreviewViewModel.
 */
using Welrevia.Constants;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Localization;
using Welrevia.Utility.Internationalization;
using System.Globalization;
using System.Windows.Input;

namespace Welrevia.ProcessUI.PreviewVisualization
{
    /// <summary>
    /// PreviewView.xaml
    /// </summary>
    public partial class PreviewView : WelreviaViewBase, IPreviewView
	{
		public PreviewView()
		{
			// The base-class hooks run before and after InitializeComponent, so only
			// AfterInitialize sees the XAML-built controls.
			BeforeInitialize();
			InitializeComponent();
			AfterInitialize();
		}

	    private void SliderSeparationTimeAdjustmentValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
		{
			// Both labels are rebuilt from both sliders, whichever slider raised the event.
			this.TextBlockSeparationTimeAdjustmentValueAlignmentMarker.Text =
				StringFormatter.Format(LocalizationService.GetString(LocalizedStrings.DEV_TIME_UNIT), Slider_Separationtime_Adjustment_Alignment_Marker.Value.ToString(LocalizedStrings.UI_Char_Decimal, CultureInfo.CurrentCulture));

			this.TextBlockSeparationTimeAdjustmentValueDataInterpretation.Text =
				StringFormatter.Format(LocalizationService.GetString(LocalizedStrings.DEV_TIME_UNIT_INTERPRETATION), Slider_Separationtime_Adjustment_Data_Interpretation.Value.ToString(LocalizedStrings.UI_Char_Decimal, CultureInfo.CurrentCulture));
		}

		private void Slider_MouseUp(object sender, MouseButtonEventArgs e)
		{
			var previewDataContext = ((PreviewViewModel)this.DataContext).PreviewDataContext;
			if (previewDataContext.CanExecuteSeparationTimeAdjustment)
				previewDataContext.ApplySeparationTimeAdjustment();
		}

		private void Electropherogram_ZoomRectangleUpdated(object sender, ZoomRectangleUpdatedRoutedEventArgs e)
		{
			((PreviewViewModel)this.DataContext).PreviewDataContext.CurrentViewport = e.RequestedViewport;
		}

		private void Slider_KeyUp(object sender, KeyEventArgs e)
		{
			// Other keys, such as Tab, leave the adjustment unapplied.
			if (e.Key == Key.Left || e.Key == Key.Right)
			{
				var previewDataContext = ((PreviewViewModel)this.DataContext).PreviewDataContext;
				if (previewDataContext.CanExecuteSeparationTimeAdjustment)
					previewDataContext.ApplySeparationTimeAdjustment();
			}
		}
	}
}
