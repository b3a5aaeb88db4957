/*
 * Fixes the connection-aware parameter command to EmptyCommandArgument, so commands with no
 * parameter get the same device-availability gating. Both constructors pass straight to the base,
 * and the shorter one supplies a null can-execute delegate.
 */
namespace Welrevia.InstrumentUI.Common
{
  using System;

  using Unity;

  using Welrevia.Infrastructure.Interfaces;
  using Welrevia.Infrastructure.Mvvm;

  using Welrevia.Utility;

  public class ConnectionAwareWelreviaCommand : ConnectionAwareWelreviaParameterCommand<EmptyCommandArgument>
  {
    public ConnectionAwareWelreviaCommand(IUnityContainer container, IViewModel viewModel, Action<EmptyCommandArgument> executeMethod)
      : this(container, viewModel, executeMethod, null)
    {
    }

    public ConnectionAwareWelreviaCommand(IUnityContainer container, IViewModel viewModel, Action<EmptyCommandArgument> executeMethod, Func<EmptyCommandArgument, bool> canExecuteMethod)
      : base(container, viewModel, executeMethod, canExecuteMethod)
    {
    }
  }
}
