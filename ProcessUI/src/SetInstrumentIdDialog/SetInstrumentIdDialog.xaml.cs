/*
 * Creates the instrument ID dialog view, gated by a license check on the class, and then loads its
 * XAML.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Commands;
using CommonServiceLocator;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Utility;

namespace Welrevia.ProcessUI.SetInstrumentIdDialog
{
    [LicenseProvider(typeof(LicenseSupport.StringLicenseProvider))]
    public partial class SetInstrumentIdDialogView :WelreviaViewBase,ISetInstrumentIdDialogView
    {
        public SetInstrumentIdDialogView()
        {
            // A null license ends the process at once rather than throwing.
            if (LicenseManager.Validate(typeof (SetInstrumentIdDialogView), this) == null)
                Environment.FailFast(null);
            // Unlike the order page, no base-class hooks run around this call.
            InitializeComponent();
        }
    }
}
