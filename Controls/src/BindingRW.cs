using System.ComponentModel;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using Welrevia.Controls.Resources;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class BindingRW : Binding
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRW" /> class.
        /// </summary>
        public BindingRW() : base()
        {
            LicenseManager.Validate(typeof(BindingRW));
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingRW" /> class.
        /// </summary>
        /// <param name="path">The path.</param>
        public BindingRW(string path) : base(path)
        {
            LicenseManager.Validate(typeof(BindingRW));
            Initialize();
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Initializes the binding to behave in the better way (validation mostly).
        /// </summary>
        private void Initialize()
        {
            this.Mode = BindingMode.TwoWay;
            this.ValidatesOnDataErrors = true;
            this.ValidatesOnExceptions = true;
            this.NotifyOnValidationError = true;
            this.NotifyOnSourceUpdated = true;
            this.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// If <code>true</code> data validation by the source object's <code>IDataErrorInfo</code> implementation is allowed.<br />
        /// Defaults to <code>true</code>
        /// </summary>
        /// <value></value>
        /// <returns>
        /// true if data validation by a <see cref="T:System.ComponentModel.IDataErrorInfo"/> implementation on the source object is enabled; otherwise, false.
        /// </returns>
        [DefaultValue(true)]
        public new bool ValidatesOnDataErrors
        {
            get { return base.ValidatesOnDataErrors; }
            set { base.ValidatesOnDataErrors = value; }
        }
        
        /// <summary>
        /// If <code>true</code> then exceptions will cause the binding to be signaled as invalid<br />
        /// Defaults to <code>true</code>
        /// </summary>
        /// <value></value>
        /// <returns>
        /// true if exceptions cause the binding to be signaled as invalid; otherwise, false.
        /// </returns>
        [DefaultValue(true)]
        public new bool ValidatesOnExceptions
        {
            get { return base.ValidatesOnExceptions; }
            set { base.ValidatesOnExceptions = value; }
        }

        /// <summary>
        /// If <code>true</code> then the validation error event is raised on the bound element when a validation error occurs<br />
        /// Defaults to <code>true</code>
        /// </summary>
        /// <value></value>
        /// <returns>
        /// true if the validation error event is raised; otherwise, false.
        /// </returns>
        [DefaultValue(true)]
        public new bool NotifyOnValidationError
        {
            get { return base.NotifyOnValidationError; }
            set { base.NotifyOnValidationError = value; }
        }

        /// <summary>
        /// If <code>true</code> then the source updated event is raised when a value is transferred to the binding source<br />
        /// Defaults to <code>true</code>
        /// </summary>
        /// <value></value>
        /// <returns>
        /// true if the source updated event is raised; otherwise, false.
        /// </returns>
        [DefaultValue(true)]
        public new bool NotifyOnSourceUpdated
        {
            get { return base.NotifyOnSourceUpdated; }
            set { base.NotifyOnSourceUpdated = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates the direction of the data flow in the binding.
        /// Defaults to <code>BindingMode.TwoWay</code>
        /// </summary>
        /// <value></value>
        /// <returns>
        /// One of the <see cref="T:System.Windows.Data.BindingMode"/> values.
        /// </returns>
        [DefaultValue(BindingMode.TwoWay)]
        public new BindingMode Mode
        {
            get { return base.Mode; }
            set { base.Mode = value; }
        }

        /// <summary>
        /// Gets or sets a value that determines the timing of binding source updates.
        /// Defaults to <code>UpdateSourceTrigger.PropertyChanged</code>.
        /// </summary>
        /// <value></value>
        /// <returns>
        /// One of the <see cref="T:System.Windows.Data.UpdateSourceTrigger"/> values.
        /// </returns>
        [DefaultValue(UpdateSourceTrigger.PropertyChanged)]
        public new UpdateSourceTrigger UpdateSourceTrigger
        {
            get { return base.UpdateSourceTrigger; }
            set { base.UpdateSourceTrigger = value; }
        }

        #endregion
    }
}
