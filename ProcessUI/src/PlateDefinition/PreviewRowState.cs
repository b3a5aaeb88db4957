using System.ComponentModel;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Simple class used as data structure for encapsulating the state representation needed 
    /// for a "seen good row" and "seen bad row" state.
    /// </summary>
    public class PreviewRowState : INotifyPropertyChanged
    {
        private bool _isSelected;

        /// <summary>
        /// This assignment goes through the setter, but no handler can be attached yet, so no
        /// notification reaches anyone.
        /// </summary>
        public PreviewRowState(bool state)
        {
            this.IsSelected = state;
        }

        #region public properties

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // PropertyChanged is raised only on a real change, so assigning the current value
                // causes no binding refresh.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }


        #endregion

        #region INotifyPropertyChanged implemetations
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion




    }
}
