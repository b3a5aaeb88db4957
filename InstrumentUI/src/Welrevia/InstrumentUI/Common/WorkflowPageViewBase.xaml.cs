/*
 * Scrolls a workflow page to its end whenever its view model reports a change to
 * ContainsUnacknowledgedAutomaticMessage. The handler moves with the DataContext, unsubscribing
 * from the old view model and subscribing to the new one, so only the current one drives
 * scrolling. Subclasses supply the scrolling by overriding ScrollToEnd.
 */
namespace Welrevia.InstrumentUI.Common
{
  using System.ComponentModel;
  using System.Windows;

  using Welrevia.Infrastructure.BaseClasses;

  public class WorkflowPageViewBase : WelreviaViewBase
  {
    public WorkflowPageViewBase()
    {
      this.DataContextChanged += this.WorkflowPageView_DataContextChanged;
    }

    private void WorkflowPageView_DataContextChanged(
      object sender,
      DependencyPropertyChangedEventArgs e)
    {
      if (e.OldValue != null)
      {
        // Contexts that are not WorkflowPageViewModelBase make the cast yield null and are
        // skipped.
        var oldVM = e.OldValue as WorkflowPageViewModelBase;
        if (oldVM != null)
          oldVM.PropertyChanged -= this.WorkflowPageView_PropertyChanged;
      }

      if (e.NewValue != null)
      {
        var newVM = e.NewValue as WorkflowPageViewModelBase;
        if (newVM != null)
          newVM.PropertyChanged += this.WorkflowPageView_PropertyChanged;
      }
    }

    private void WorkflowPageView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "ContainsUnacknowledgedAutomaticMessage")
        this.ScrollToEnd();
    }

    /// <summary>
    /// Does nothing here, so a page without an override never scrolls.
    /// </summary>
    protected virtual void ScrollToEnd()
    {}
  }
}
