namespace Welrevia.Controls
{
    /// <summary>
    /// A DataGrid column class suited for the lists within the display grid (A1, A2, ...)
    /// </summary>
        public class WelreviaDataGridListColumn : System.Windows.Controls.DataGridTextColumn
    {
        public WelreviaDataGridListColumn() 
        {
            base.Visibility = global::System.Windows.Visibility.Collapsed;
        }

        #region "Dependency Properties"

        internal event global::System.EventHandler<global::System.EventArgs> HeaderCaptionListChanged;
        
        // Using a DependencyProperty as the backing store for HeaderCaptionList.
        // This enables animation, styling, binding, etc...
        public static readonly global::System.Windows.DependencyProperty HeaderCaptionListProperty =
            global::System.Windows.DependencyProperty.Register("HeaderCaptionList", typeof(global::System.Collections.Generic.List<object>), typeof(global::Welrevia.Controls.WelreviaDataGridListColumn), new global::System.Windows.PropertyMetadata(new global::System.Windows.PropertyChangedCallback(OnHeaderCaptionListChanged)) );
        /// <summary>
        /// Gets or sets the header caption list.
        /// </summary>
        /// <value>
        /// The header caption list.
        /// </value>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification="JD: This property must be set from the ResultTableDataGrid.")]
        public global::System.Collections.Generic.List<object> HeaderCaptionList
        {
            get 
            {
                return (global::System.Collections.Generic.List<object>)GetValue(HeaderCaptionListProperty); 
            }
            set
            {
                SetValue(HeaderCaptionListProperty, value);
            }
        }
        private static void OnHeaderCaptionListChanged(global::System.Windows.DependencyObject d, global::System.Windows.DependencyPropertyChangedEventArgs e)
        {
            WelreviaDataGridListColumn columnControl = (d as global::Welrevia.Controls.WelreviaDataGridListColumn);
            if (columnControl.HeaderCaptionListChanged != null)
            {
                columnControl.HeaderCaptionListChanged(d, global::System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the list binding.
        /// </summary>
        /// <value>
        /// The list binding.
        /// </value>
        // Using a DependencyProperty as the backing store for ListBindingName.
        // This enables animation, styling, binding, etc...
        public static readonly global::System.Windows.DependencyProperty ListBindingNameProperty =
            global::System.Windows.DependencyProperty.Register("ListBindingName", typeof(string), typeof(global::Welrevia.Controls.WelreviaDataGridListColumn), null );
        public string ListBindingName
        {
            get 
            {
                return (string)GetValue(ListBindingNameProperty); 
            }
            set
            {
                SetValue(ListBindingNameProperty, value as string);
            }
        }
        #endregion
    }
}
