/*
 * Wraps a view-model command so it can execute only while the hardware status controller reports a
 * device available. Event-aggregator events keep its enabled state current. Construction
 * subscribes to session start and session ending, and device-available notifications are
 * subscribed only during a session. Each device-available event or session start raises
 * CanExecuteChanged, so bound controls query CanExecute again.
 */
namespace Welrevia.InstrumentUI.Common
{
  using System;

  using Microsoft.Practices.Composite.Events;
  using Unity;

  using Welrevia.Infrastructure.Events;
  using Welrevia.Infrastructure.Events.HardwareStatusController;
  using Welrevia.Infrastructure.Interfaces;
  using Welrevia.Infrastructure.Interfaces.CommonServices;
  using Welrevia.Infrastructure.Interfaces.Instrument;

  using Welrevia.InstrumentUI.Resources;

  using Welrevia.Infrastructure.Mvvm;

  using Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData;

  using Welrevia.Utility;
  using Welrevia.Utility.Exceptions;

  public class ConnectionAwareWelreviaParameterCommand<T>
    : WelreviaParameterCommand<T>
  {
    /// <summary>
    /// Kept so the event aggregator and the hardware status controller are resolved on each use
    /// rather than cached.
    /// </summary>
    private readonly IUnityContainer container;

    public ConnectionAwareWelreviaParameterCommand(IUnityContainer container, IViewModel viewModel, Action<T> executeMethod)
      : this(container, viewModel, executeMethod, null)
    {
    }

    public ConnectionAwareWelreviaParameterCommand(IUnityContainer container, IViewModel viewModel, Action<T> executeMethod, Func<T, bool> canExecuteMethod)
      : base(viewModel, executeMethod, canExecuteMethod)
    {
      this.container = container;

      var eventAggregator = this.container.Resolve<IEventAggregator>();

      // A command built mid-session has missed SessionStartedEvent, so it subscribes here.
      // Otherwise OnSessionStartedEvent adds the subscription later.
      if (container.Resolve<ISessionController>().SessionIsActive())
        eventAggregator.GetEvent<DeviceAvailableEvent>().Subscribe(this.OnDeviceAvailableEvent);

      eventAggregator.GetEvent<SessionStartedEvent>().Subscribe(this.OnSessionStartedEvent);
      eventAggregator.GetEvent<SessionEndingEvent>().Subscribe(this.OnSessionEndingEvent);
    }

    public override bool CanExecute(T parameter)
    {
      // The device check runs first, so the supplied can-execute delegate is consulted only while
      // a device is available.
      if (this.IsDeviceOrSimulatorConnected())
        return base.CanExecute(parameter);
      return false;
    }

    private void OnSessionEndingEvent(EmptyEventArgument obj)
    {
      var eventAggregator = this.container.Resolve<IEventAggregator>();
      // The Contains guard makes a second ending event, or one with no prior subscription, a
      // no-op.
      if (eventAggregator.GetEvent<DeviceAvailableEvent>().Contains(this.OnDeviceAvailableEvent))
        eventAggregator.GetEvent<DeviceAvailableEvent>().Unsubscribe(this.OnDeviceAvailableEvent);
    }

    private void OnSessionStartedEvent(EmptyEventArgument obj)
    {
      var eventAggregator = this.container.Resolve<IEventAggregator>();
      // The guard prevents a duplicate subscription when the constructor already subscribed
      // because a session was active.
      if (!eventAggregator.GetEvent<DeviceAvailableEvent>().Contains(this.OnDeviceAvailableEvent))
        eventAggregator.GetEvent<DeviceAvailableEvent>().Subscribe(this.OnDeviceAvailableEvent);

      // Raised here so controls re-evaluate at session start even before any device event arrives.
      this.RaiseCanExecuteChanged();
    }

    private void OnDeviceAvailableEvent(DeviceAvailableEventArgument args)
    {
      this.RaiseCanExecuteChanged();
    }

    private bool IsDeviceOrSimulatorConnected()
    {
      return this.container.Resolve<IHardwareStatusController>().IsDeviceAvailable();
    }
  }
}
