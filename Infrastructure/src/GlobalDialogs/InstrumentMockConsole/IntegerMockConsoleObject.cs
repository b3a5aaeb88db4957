/*
 * Mock-console entry that exposes its string CurrentValue as an integer. The getter parses the
 * string with the invariant culture. The setter rewrites the string and raises a change for Value
 * only when the number differs.
 */
using Unity;
using Welrevia.Utility.Internationalization;
using System.Globalization;
using System.ComponentModel;

namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class IntegerMockConsoleObject:InstrumentMockConsoleObject
    {

        #region Constructors
        public IntegerMockConsoleObject(IUnityContainer container)
            : base(container)
        {
            System.ComponentModel.LicenseManager.Validate(typeof (IntegerMockConsoleObject));


        }
        #endregion

        #region Properties

        /// <summary>
        /// actual value for the  integer Value
        /// </summary>
        public int Value
        {
            get
            {
                // A null or empty CurrentValue reads as -1. Otherwise int.Parse throws if the text
                // is not a whole number that fits in an Int32.
                if (!string.IsNullOrEmpty(CurrentValue))
                    return int.Parse(CurrentValue,CultureInfo.InvariantCulture);
                else
                    return -1;
            }
            set
            {
                // If CurrentValue is "5", setting 5 does nothing and sends no notification.
                // Setting 7 stores the formatted 7 and raises Value.
                if (string.IsNullOrEmpty(CurrentValue)||int.Parse(CurrentValue, CultureInfo.InvariantCulture) != value)
                {
                    CurrentValue = StringFormatter.Format("{0}", value);
                    this.OnPropertyChanged("Value");
                }
            }
        }
        
       

        #endregion


        protected override void OnUpdateValue()
        {
            // Raises the Value notification again so that bound views re-read the integer through
            // the getter.
            this.OnPropertyChanged("Value");
        }
    }
}
