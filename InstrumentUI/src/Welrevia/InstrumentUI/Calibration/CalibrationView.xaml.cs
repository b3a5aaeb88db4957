/*
 * Code-behind for a calibration view. When the gel lane control raises a zoom change, it pushes
 * the requested viewport into the view model. When a scroll viewer loads, it gives that viewer's
 * vertical scroll bar side borders in the grid-line colour.
 */
namespace Welrevia.InstrumentUI.Calibration
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Controls.Primitives;
  using System.Windows.Media;
  using CommonServiceLocator;
  using Unity;
  using Welrevia.Controls;
  using Welrevia.InstrumentUI.Styles;
  using Welrevia.Infrastructure.BaseClasses;
  using Welrevia.InstrumentUI.Common;
  using Resources = Resources;

  /// <summary>
  /// Interaction logic for CalibrationView.xaml
  /// </summary>
  public partial class CalibrationView : WelreviaViewBase, ICalibrationView
  {
    public CalibrationView()
    {
      this.BeforeInitialize();
      this.InitializeComponent();
      this.AfterInitialize();
    }

    /// <summary>
    /// The cast assumes the DataContext is a SampleVisualizationViewModelBase. Any other
    /// DataContext type throws here.
    /// </summary>
    private void GelLane_ZoomRectangleUpdated(object sender, ZoomRectangleUpdatedRoutedEventArgs e)
    {
      // Make sure the things that are bound to CurrentViewport know about it
      ((SampleVisualizationViewModelBase)this.DataContext).CurrentViewport = e.RequestedViewport;
    }

    private void ElectropherogramOverviewScrollViewer_Loaded(object sender, RoutedEventArgs e)
    {
      ScrollViewer scrollViewer = sender as ScrollViewer;
      if (scrollViewer == null)
        return;

      // Forcing the template to build guarantees Template.FindName below can locate the named
      // part.
      scrollViewer.ApplyTemplate();

      // FindResource throws if the key is not found up the resource tree, so this style key must
      // exist.
      Brush gridLineBrush = (Brush)scrollViewer.FindResource(StyleKeys.FiguresToProducts_WellPlateMapBorderColor);

      object scrollBar = scrollViewer.Template.FindName("PART_VerticalScrollBar", scrollViewer);
      // A template without this part yields null, and the type check then skips the styling.
      // Borders are 1 on the left and right and 0 on the top and bottom.
      if (scrollBar is ScrollBar)
      {
        ((ScrollBar)scrollBar).BorderThickness = new Thickness(1, 0, 1, 0);
        ((ScrollBar)scrollBar).BorderBrush = gridLineBrush;
      }
    }
  }
}
