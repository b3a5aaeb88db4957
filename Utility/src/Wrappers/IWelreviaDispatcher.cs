/*
 * Abstracts a WPF dispatcher: callers can run a delegate on its owning thread synchronously
 * through Invoke or queue it through BeginInvoke, optionally at a given priority, and can read its
 * thread and shutdown state.
 */
using System;
using System.Threading;
using System.Windows.Threading;

namespace Welrevia.Utility.Wrappers
{
    /// <summary>
    /// Wraps a dispatcher, an interface for communicating with other threads.
    /// </summary>
    public interface IWelreviaDispatcher
    {
        bool HasShutdownStarted { get; }
        bool HasShutdownFinished { get; }
        Thread Thread { get; }

        object Invoke(DispatcherPriority priority, Delegate method);
        object Invoke(Delegate method, params object[] args);
        DispatcherOperation BeginInvoke(Delegate method, params object[] args);
        DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, params object[] args);
    }
}
