/*
 * Builds the order page view, which constructs only when the license provider named on the class
 * grants a license, then runs setup hooks around XAML loading.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Utility;

namespace Welrevia.ProcessUI.OrderPage
{
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public partial class OrderPageView :WelreviaViewBase,IOrderPageView
    {
        public OrderPageView()
        {
            // Validate throws when a license is refused, and a null result ends the process at
            // once through FailFast.
            if (LicenseManager.Validate(typeof (OrderPageView), this) == null)
                Environment.FailFast(null);
            BeforeInitialize();
            // InitializeComponent sits between the two base hooks, so they run before and after
            // the XAML tree exists.
            InitializeComponent();
            AfterInitialize();
        }
    }
}
