using System;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// Instantiated criterion class using long as the value type
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class CriterionLong : Criterion<long>
    {
        public CriterionLong()
        {
            // The base constructor runs first, so both Criterion<long> and CriterionLong must pass
            // license validation.
            LicenseManager.Validate(typeof(CriterionLong));
        }
    }
}
