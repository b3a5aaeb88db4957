/*
 * Code-behind for a view that does nothing beyond the base class setup, wrapping the XAML
 * InitializeComponent call between BeforeInitialize and AfterInitialize in that order.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Commands;
using Unity;
using Welrevia.Controls;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;

namespace Welrevia.ProcessUI.PlateDefinition
{
  public partial class MethodTableView : WelreviaViewBase, IMethodTableView
  {
    public MethodTableView()
    {
      this.BeforeInitialize();
      InitializeComponent();
      this.AfterInitialize();
    }
  }
}
