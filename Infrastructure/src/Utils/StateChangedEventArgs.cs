namespace Welrevia.Infrastructure.Utils
{
    using System;

    /// <summary>
    /// The arguments of the state change of a workflow controller.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
    }
}
