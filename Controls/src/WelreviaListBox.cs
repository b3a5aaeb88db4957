using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Welrevia.Controls
{
    /// <summary>
    /// Custom List Box with support for switching off the selection and for an external drag drop finished event
    /// </summary>
    public class WelreviaListBox : ListBox
    {
        #region public members
        /// <summary>
        /// gets / sets the value indicating whether the selection of items in the listbox is turned on
        /// this is used, for example, in the rack mode in the RackBinderControl so that we don't get alot of 
        /// uneccessary selection changed events
        /// </summary>
        public bool IsSelectionEnabled
        {
            get { return (bool)GetValue(IsSelectionEnabledProperty); }
            set { SetValue(IsSelectionEnabledProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for IsSelectionEnabled.  This enables animation, styling, binding, etc...
        /// </summary>
        public static readonly DependencyProperty IsSelectionEnabledProperty =
            DependencyProperty.Register("IsSelectionEnabled",
                                        typeof(bool),
                                        typeof(WelreviaListBox),
                                        new FrameworkPropertyMetadata(true));
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaListBox"/> class.
        /// </summary>
        public WelreviaListBox()
        {
            // The list box listens to its own event, so the handler lives exactly as long as the
            // control and needs no removal.
            this.SelectionChanged += new SelectionChangedEventHandler(WelreviaListBox_SelectionChanged);
        }

        /// <summary>
        /// handles the listbox selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WelreviaListBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // By this point the selection has already happened and SelectionChanged has fired. The
            // handler only undoes it. The resets below raise SelectionChanged again and re-enter
            // here, which stops once nothing is selected.
            if (IsSelectionEnabled == false)
            {
                if (SelectionMode == SelectionMode.Multiple)
                {
                    this.SelectedItems.Clear();
                }

                this.SelectedIndex = -1;
                // Marking the event handled keeps it from ancestors and from later handlers not
                // registered for handled events.
                e.Handled = true;
            }
        }

        /// <summary>
        /// communicates the WelreviaListBoxItem class for use in this list box.
        /// </summary>
        /// <returns></returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every item container is a WelreviaListBoxItem.
            return new WelreviaListBoxItem();
        }
        #endregion

        #region member functions
        /// <summary>
        /// Sets the selected items range. Convenience method to set an observable collection of selected items :-)
        /// </summary>
        /// <param name="items"></param>
        public void SetSelectedItemsRange(IEnumerable items)
        {
            // Makes the protected base SetSelectedItems callable from outside. Its result is not
            // passed on.
            SetSelectedItems(items);
        }

        /// <summary>
        /// Returns an IList of the selected items in the order they were defined in the list 
        /// </summary>
        /// <returns></returns>
        public IList GetSelectedItemsInListOrder()
        {
            IList list = new List<object>();
            // Returns a new list, empty rather than null, when nothing is selected.
            if (this.SelectedItems == null || this.SelectedItems.Count == 0)
                return list;

            // iterate through the entire list and if it's contained in the selected items list,
            // put it in the list that we're going to return.            
            foreach (object val in Items)
            {
                // SelectedItems keeps selection order, and walking Items gives list order instead.
                // With items A, B, C selected as C then A, the result is A, C. The cost grows with
                // items times selected items.
                if(SelectedItems.Contains(val))
                    list.Add(val);
            }

            return list;
        }
        #endregion

        #region external drag drop finished event
        #region public members
        /// <summary>
        /// Notification upon external Drag Drop operation finished
        /// </summary>
        public void NotifyExternalDragDropOperationFinished()
        {
            // The list box itself never calls this, so the end of an external drag must be
            // reported from outside.
            RaiseExternalDragDropFinishedEvent();
        }

        /// <summary>
        /// adds an event handler for ExternalDragDropFinishedRoutedEventArgs
        /// </summary>
        public event ExternalDragDropFinishedEventHandler ExternalDragDropFinished
        {
            add
            {
                // Routing is Direct, so only handlers attached to this list box run. Parents
                // cannot catch the event by bubbling.
                AddHandler(ExternalDragDropFinishedEvent, value);
            }
            remove
            {
                RemoveHandler(ExternalDragDropFinishedEvent, value);
            }
        }

        /// <summary>
        /// The external drag drop finished event
        /// </summary>
        public static readonly RoutedEvent ExternalDragDropFinishedEvent =
            EventManager.RegisterRoutedEvent("ExternalDragDropFinished", RoutingStrategy.Direct, typeof(ExternalDragDropFinishedEventHandler), typeof(WelreviaListBox));
        #endregion

        #region member functions
        /// <summary>
        /// raises the external drag drop finished event
        /// </summary>
        private void RaiseExternalDragDropFinishedEvent()
        {
            ExternalDragDropFinishedRoutedEventArgs extDragDropFinishedEventArgs = new ExternalDragDropFinishedRoutedEventArgs(ExternalDragDropFinishedEvent);
            RaiseEvent(extDragDropFinishedEventArgs);
        }
        #endregion
        #endregion
    }
}
