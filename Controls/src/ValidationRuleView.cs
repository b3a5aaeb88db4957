using System.ComponentModel;
using System.Windows.Controls;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// Defines a class for binding validation support.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public abstract class ValidationRuleView : ValidationRule
    {
        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationRuleView"/> class.
        /// </summary>
        protected ValidationRuleView()
        {
            License license = LicenseManager.Validate(typeof(ValidationRuleView), this);
        }

        #endregion Constructor(s)
    }
}
