/*
 * Event subscription that delivers each payload on a dispatcher's thread. InvokeAction runs the
 * subscriber's action directly when no dispatcher was given or the caller already is on the
 * dispatcher's thread; otherwise it hands the action to the dispatcher through BeginInvoke.
 */
using System.ComponentModel;
using System.Threading;
using Microsoft.Practices.Composite.Events;
using Welrevia.Utility.Wrappers;


namespace Welrevia.Infrastructure.Events
{
    public class WelreviaDispatcherEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        #region Fields (Private)

        private readonly IWelreviaDispatcher _dispatcher;

        #endregion Fields (Private)

        #region Constructors (Public)

        public WelreviaDispatcherEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, IWelreviaDispatcher dispatcher)
            : base(actionReference, filterReference)
        {
            LicenseManager.Validate(typeof(WelreviaDispatcherEventSubscription<>));

            _dispatcher = dispatcher;
        }

        #endregion Constructors (Public)

        #region Methods (Public)

        public override void InvokeAction(System.Action<TPayload> action, TPayload argument)
        {
            // A null dispatcher means delivery happens inline on the publishing thread; being on
            // the dispatcher's thread already makes queuing unnecessary.
            if (_dispatcher == null || _dispatcher.Thread == Thread.CurrentThread)
            {
                action(argument);

                return;
            } // if

            // The payload is wrapped in a one-element array that serves as the action's argument
            // list.
            _dispatcher.BeginInvoke(action, new object[] {argument});
        }

        #endregion Methods (Public)
    } // class
} // namespace
