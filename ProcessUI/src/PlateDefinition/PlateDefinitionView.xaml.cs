/*
 * Code-behind for the plate definition WPF view, whose constructor loads the XAML markup between
 * the base view's before and after hooks.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Events;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.ObjectModel.Models.UserData;
using Infrastructure = Welrevia.Infrastructure;

namespace Welrevia.ProcessUI.PlateDefinition
{
    /// <summary>
    /// Interaction logic for PlateDefinitionView.xaml
    /// </summary>
    public partial class PlateDefinitionView : WelreviaViewBase, IPlateDefinitionView
    {
        public PlateDefinitionView()
            : base()
        {
            //Resolve dependencies.
            //Nothing to resolve

            BeforeInitialize();
            // Builds the controls declared in the XAML, so the hook after it is the first point
            // where those controls exist.
            InitializeComponent();
            AfterInitialize();
        }

    }
}
