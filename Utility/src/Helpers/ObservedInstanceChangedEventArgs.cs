using System;

namespace Welrevia.Utility.Helpers
{
    /// <summary>
    /// Event argumetns for an instance which is observed, see ObservedInstance
    /// </summary>
    public class ObservedInstanceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Path which has changed
        /// </summary>
        private string _changedPath;

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="changedPath">Path which changed</param>
        public ObservedInstanceChangedEventArgs(string changedPath)
        {
            // Store position in ObservedInstance
            _changedPath = changedPath;
        }

       # region Properties
        /// <summary>
        /// Path which has changed, beginning from root instance
        /// </summary>
        public string ChangedPath
        {
            // Set only in the constructor, so every handler of one event sees the same path; it is
            // stored unchecked, so null or empty passes through.
            get { return _changedPath; }
        }

        #endregion
    }
}
