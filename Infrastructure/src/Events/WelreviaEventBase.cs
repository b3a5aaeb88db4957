using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using CommonServiceLocator;
using Welrevia.Infrastructure.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.Utility.Logging;
using Welrevia.Utility.Wrappers;

namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// Base event class. Every event is based on this class.
    /// </summary>
    /// <typeparam name="TPayload">TPayload of the event.</typeparam>
    public class WelreviaEventBase<TPayload> : CompositePresentationEvent<TPayload>
    {
        #region Private Fields

        private IWelreviaDispatcher _dispatcher;
        private IWelreviaLoggerFacade _logger;

        #endregion Private Fields

        #region EventBase Overriden Methods

        /// <summary>
        /// Subscribes to the event.
        /// </summary>
        /// <param name="action">Action to be subscribed.</param>
        /// <param name="threadOption">Specifies how the subscriber wants to receive the event.
        /// See the <see cref="ThreadOption" /> enumeration for more information.</param>
        /// <param name="keepSubscriberReferenceAlive">When a subscriber is registered by its handler, 
        /// the method holds a strong reference, and keeping this referency means that if an instance is not
        /// explicitly removed it will not be garbage collected. With the <see cref="keepSubscriberReferenceAlive"/>
        /// set to false, a weak reference is being used, and the subscriber will be removed if garbage collected.</param>
        /// <param name="filter">Predicate used when publishing to filter if its appropriate to invoke the action.</param>
        /// <returns>Subscription token that allows unsubscribing the action.</returns>
        public override SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption,
                                                    bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            IDelegateReference actionReference;

            actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);

            IDelegateReference filterReference;
            if (filter != null)
                filterReference = new DelegateReference(filter, keepSubscriberReferenceAlive);
            else
                filterReference = new DelegateReference(new Predicate<TPayload>(x =>
                                                            {
                                                                return true;
                                                            }), true);


            if (Logger != null)
                if (LogLevelForSubscription != LogLevel.None)
                    Logger.Log(LogLevelForSubscription, LogCategory.Other, StringFormatter.Format(LogMessages.WelreviaEventBase_Subscribe,
                                                                                             GetSubscriberName(action),
                                                                                             GetType().Name));

            if (Contains(action))
                Logger.Log(LogLevel.Warning, LogCategory.Other, StringFormatter.Format(LogMessages.WelreviaEventBase_DuplicateSubscribe,
                                                                                  GetSubscriberName(action), GetType().Name));

            var eventSubscription = new WelreviaDispatcherEventSubscription<TPayload>(actionReference, filterReference, Dispatcher);
            return base.InternalSubscribe(eventSubscription);
        }

        /// <summary>
        /// Removes a subscription,
        /// resulting on not executing the action
        /// if a publisher publishes the event.
        /// </summary>
        /// <param name="subscriber">Action to unsubscribe.</param>
        public override void Unsubscribe(Action<TPayload> subscriber)
        {
            if (Logger != null)
                if (LogLevelForSubscription != LogLevel.None)
                    Logger.Log(LogLevelForSubscription, LogCategory.Other, StringFormatter.Format(LogMessages.WelreviaEventBase_Unsubscribe, GetSubscriberName(subscriber),
                                                                                             GetType().Name));
            base.Unsubscribe(subscriber);
        }

        /// <summary>
        /// Removes a subscription,
        /// resulting on not executing the action
        /// if a publisher publishes the event.
        /// </summary>
        /// <param name="token">Reference to subscription returned by <see cref="EventBase.Subscribe"/></param>
        public override void Unsubscribe(SubscriptionToken token)
        {
            if (LogLevelForSubscription != LogLevel.None)
            {
                var subscriberName = string.Empty;
                lock (Subscriptions)
                {
                    var subscription = Subscriptions.FirstOrDefault(evt => evt.SubscriptionToken == token);
                    if (subscription != null)
                        subscriberName = GetSubscriberName(((EventSubscription<TPayload>)subscription).Action);
                }

                if (Logger != null)
                    Logger.Log(LogLevelForSubscription, LogCategory.Other, StringFormatter.Format(LogMessages.WelreviaEventBase_Unsubscribe, subscriberName, GetType().Name));
            }
            base.Unsubscribe(token);
        }

        /// <summary>
        /// Gets the type name of a subscriber: the handler's target, or the declaring type of a static handler.
        /// </summary>
        private static string GetSubscriberName(Delegate subscriber)
        {
            return subscriber.Target != null ? subscriber.Target.GetType().FullName : subscriber.Method.DeclaringType.FullName;
        }

        /// <summary>
        /// Publishes the event.
        /// </summary>
        /// <param name="payload">Paylod associted whith the event. See <see cref="TPayload"/> instance.</param>
        public override void Publish(TPayload payload)
        {
            if (LogLevelForPublication != LogLevel.None)
            {
                if (Dispatcher == null || Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                    LogPublish();
                else
                    Dispatcher.BeginInvoke(new System.Action(LogPublish));
            }

            base.Publish(payload);
        }

        #endregion EventBase Overriden Methods

        #region Private Methods

        private void LogPublish()
        {
            if (Logger != null)
                Logger.Log(LogLevelForPublication, LogCategory.Other, StringFormatter.Format(LogMessages.WelreviaEventBase_Publish, GetType().Name));
        }

        #endregion Private Methods

        #region Protected Properties

        /// <summary>
        /// Determines what should be the log level on subscription.
        /// The default is <see cref="LogLevel.Verbose"/>. If you set this level to
        /// <see cref="LogLevel.None"/> you wil disable the logging for the given
        /// event.
        /// </summary>
        protected virtual LogLevel LogLevelForSubscription
        {
            get { return LogLevel.Verbose; }
        }

        /// <summary>
        /// Determines what should be the log level on publication.
        /// The default is <see cref="LogLevel.Information"/>. If you set this level to
        /// <see cref="LogLevel.None"/> you wil disable the logging for the given
        /// event.
        /// </summary>
        protected virtual LogLevel LogLevelForPublication
        {
            get { return LogLevel.Information; }
        }

        #endregion Protected Properties

        #region Private Properties

        private IWelreviaDispatcher Dispatcher
        {
            get
            {
                if (_dispatcher == null && ServiceLocator.Current != null)
                    _dispatcher = ServiceLocator.Current.GetInstance<IWelreviaDispatcher>();
                return _dispatcher;
            }
        }

        private IWelreviaLoggerFacade Logger
        {
            get
            {
                if (_logger == null && ServiceLocator.Current != null)
                    _logger = ServiceLocator.Current.GetInstance<IWelreviaLoggerFacade>();
                return _logger;
            }
        }

        #endregion Private Properties
    }
}
