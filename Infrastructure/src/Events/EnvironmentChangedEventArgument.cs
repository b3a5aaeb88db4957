/*
 * Payload for an environment change that wraps the EnvironmentChangedInformation of the newly
 * active environment. The value is set once in the constructor and read through ActiveEnvironment.
 */
using System.ComponentModel;
using Microsoft.Practices.Composite.Events;

namespace Welrevia.Infrastructure.Events
{
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class EnvironmentChangedEventArgument
    {
        #region Members
        private EnvironmentChangedInformation activeEnvironment;
        #endregion

        #region Constructors

        public EnvironmentChangedEventArgument(EnvironmentChangedInformation activeEnvironment)
        {
            // LicenseManager.Validate throws a LicenseException when no valid license is granted,
            // so no argument object is built without one.
            System.ComponentModel.LicenseManager.Validate(typeof (EnvironmentChangedEventArgument));


            this.ActiveEnvironment = activeEnvironment;
        }
        #endregion

        public EnvironmentChangedInformation ActiveEnvironment
        {
            get{return this.activeEnvironment;}
            private set{this.activeEnvironment = value;}
        }
    }
}
