/*
 * Builds the preview control, running the base view's BeforeInitialize before the XAML content
 * loads and AfterInitialize after it.
 */
using System.Windows;
using Welrevia.Utility.Collections;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Infrastructure.BaseClasses;

namespace Welrevia.ProcessUI.PlateDefinition
{
    public partial class SelectedRowsPreview : ISelectedRowsPreview
    {
        public SelectedRowsPreview()
        {
            this.BeforeInitialize();

            this.InitializeComponent();
            this.AfterInitialize();
        }
    }
}
