/*
 * Describes a timer shaped like WPF's DispatcherTimer: Start and Stop control it, Interval and
 * DispatcherPriority configure it, and Tick tells subscribers that an interval has elapsed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;

namespace Welrevia.Utility.Wrappers
{
    /// <summary>
    /// Interface for wrapping the behaviour of the DispatcherTimer.
    /// </summary>
    public interface IWelreviaDispatcherTimer
    {
        event EventHandler Tick;

        void Start();

        [SuppressMessage("Microsoft.Naming", "CA1716", Justification = "XY: Stop is the name in the original DispatcherTimer. Hence, it should be the name in the wrapper, too.")]
        void Stop();

        TimeSpan Interval { get; set; }
        DispatcherPriority DispatcherPriority { get; set; }
    }
}
