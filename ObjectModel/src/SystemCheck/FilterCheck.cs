using System;
using System.Security.Permissions;
using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.SystemCheck
{
    /// <summary>
    /// All three flags start false.
    /// </summary>
    [Serializable]
    public class FilterCheck : ModelBase
    {
        #region Private members

        private bool leakageNoiseHeard;

        private bool gelInTissue;

        /// <summary>
        /// Stored on its own; FilterCheckOk is not computed from the other two flags, so callers
        /// set all three.
        /// </summary>
        private bool filterCheckOK;
        #endregion

        #region Con-/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterCheck" /> class.
        /// </summary>
        public FilterCheck()
        {
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the leakage noise heard.
        /// </summary>
        public bool LeakageNoiseHeard
        {
            get { return this.leakageNoiseHeard; }
            set
            {
                // Each setter raises PropertyChanged only when the value actually changes, so
                // repeated assignments stay silent.
                if (this.leakageNoiseHeard != value)
                {
                    this.leakageNoiseHeard = value;
                    this.OnPropertyChanged("LeakageNoiseHeard");
                }
            }
        }
        /// <summary>
        /// Gets or sets the gel in tissue.
        /// </summary>
        public bool GelInTissue
        {
            get { return this.gelInTissue; }
            set
            {
                if (this.gelInTissue != value)
                {
                    this.gelInTissue = value;
                    this.OnPropertyChanged("GelInTissue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the filter check ok.
        /// </summary>
        public bool FilterCheckOk
        {
            get { return this.filterCheckOK; }
            set
            {
                if (this.filterCheckOK != value)
                {
                    this.filterCheckOK = value;
                    // The notification uses the property name FilterCheckOk, not the field
                    // spelling filterCheckOK; listeners match on this string.
                    this.OnPropertyChanged("FilterCheckOk");
                }
            }
        }
        #endregion
        /// <summary>Gets a deep clone of the current instance.</summary>
        /// <remarks>A deep clone of an object is a copy of this instance with all references pointing to deep clones of itself.</remarks>
        /// <returns>A deep clone of this instance.</returns>
        public FilterCheck DeepClone()
        {
            return (FilterCheck)this.Clone();
        }
    }
}
