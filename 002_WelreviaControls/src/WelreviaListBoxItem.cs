using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace Welrevia.Controls
{
    /// <summary>
    /// Custom List Box Item used as the item container of the WelreviaListBox.
    /// </summary>
    public class WelreviaListBoxItem : ListBoxItem
    {
        #region constructors
        /// <summary>
        /// initializes a new instance of the <see cref="WelreviaListBoxItem"/> class.
        /// </summary>
        public WelreviaListBoxItem()
        {

        }
        #endregion
    }
}
