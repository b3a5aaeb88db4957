using System.Windows.Data;

namespace Welrevia.Controls
{
    /// <summary>
    /// A binding that only reads its source: the read-only counterpart of <see cref="BindingRW" />.
    /// </summary>
    public class BindingRO : Binding
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRO" /> class.
        /// </summary>
        public BindingRO() : base()
        {
            this.Mode = BindingMode.OneWay;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRO" /> class.
        /// </summary>
        /// <param name="path">The path.</param>
        public BindingRO(string path) : base(path)
        {
            this.Mode = BindingMode.OneWay;
        }

        #endregion
    }
}
