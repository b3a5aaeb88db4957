/*
 * A long purge page view that scrolls its ActionList element to the end when the base view reports
 * a change in unacknowledged automatic messages.
 */
namespace Welrevia.InstrumentUI.Maintenance.LongPurgePage
{
  using Welrevia.InstrumentUI.Common;

  /// <summary>
  /// Interaction logic for LongPurgePageView.xaml
  /// </summary>
  public partial class LongPurgePageView : WorkflowPageViewBase, ILongPurgePageView
  {
    public LongPurgePageView()
    {
      this.BeforeInitialize();
      this.InitializeComponent();
      this.AfterInitialize();
    }

    protected override void ScrollToEnd()
    {
      this.ActionList.ScrollToEnd();
    }
  }
}
