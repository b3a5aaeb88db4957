/*
 * Defines a Binding subclass whose constructors both check the license and then apply a fixed set
 * of defaults: two-way mode, a source update on every property change, data-error and exception
 * validation with both notifications on, and a ValidationRuleInt added to ValidationRules. The
 * hiding properties only forward to the base Binding and carry DefaultValue attributes that match
 * those defaults.
 */
using System.Windows.Data;
using System.Windows.Controls;
using System.ComponentModel;


namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class BindingRWInt : Binding
    {
        public BindingRWInt()
            : base()
        {
            // Validation comes before Initialize, so if LicenseManager rejects the type it throws
            // before any defaults are applied.
            LicenseManager.Validate(typeof(BindingRWInt));
            Initialize();
        }
        public BindingRWInt(string path)
            : base(path)
        {
            LicenseManager.Validate(typeof(BindingRWInt));
            Initialize();
        }

        /// <summary>
        /// DefaultValue only tells designers and serializers which value counts as the default. The
        /// actual value is set in Initialize.
        /// </summary>
        [DefaultValue(true)]
        public new bool ValidatesOnDataErrors
        {
            get { return base.ValidatesOnDataErrors; }
            set { base.ValidatesOnDataErrors = value; }
        }
        [DefaultValue(true)]
        public new bool ValidatesOnExceptions
        {
            get { return base.ValidatesOnExceptions; }
            set { base.ValidatesOnExceptions = value; }
        }
        [DefaultValue(true)]
        public new bool NotifyOnValidationError
        {
            get { return base.NotifyOnValidationError; }
            set { base.NotifyOnValidationError = value; }
        }

        [DefaultValue(true)]
        public new bool NotifyOnSourceUpdated
        {
            get { return base.NotifyOnSourceUpdated; }
            set { base.NotifyOnSourceUpdated = value; }
        }

        [DefaultValue(BindingMode.TwoWay)]
        public new BindingMode Mode
        {
            get { return base.Mode; }
            set { base.Mode = value; }
        }

        [DefaultValue(UpdateSourceTrigger.PropertyChanged)]
        public new UpdateSourceTrigger UpdateSourceTrigger
        {
            get { return base.UpdateSourceTrigger; }
            set { base.UpdateSourceTrigger = value; }
        }

        private void Initialize()
        {
            this.Mode = BindingMode.TwoWay;
            this.ValidatesOnDataErrors = true;
            this.ValidatesOnExceptions = true;
            this.NotifyOnValidationError = true;
            this.NotifyOnSourceUpdated = true;
            this.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            // This runs once for each constructed binding, so each instance gets its own rule in
            // its own collection.
            this.ValidationRules.Add(new ValidationRuleInt());
        }
    }
}
