/*
 * Method marker attribute whose constructor validates a license, so each instance created when
 * reflection reads the attribute triggers that check.
 */
using System;
using System.ComponentModel;


namespace Welrevia.Infrastructure.BaseClasses
{    
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class ServiceCallAttribute : Attribute
    {
        // Nothing to add, nothing to change - just a placeholder.
        public ServiceCallAttribute()
            : base()
        {
            // LicenseManager uses the GlobalLicenseProvider named above and throws
            // LicenseException if no valid license is granted, so reading the attribute fails.
            System.ComponentModel.LicenseManager.Validate(typeof (ServiceCallAttribute));


        }
    }
}
