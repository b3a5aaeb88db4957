// Stand-in for the Prism 2 (CompositeWPF) event aggregator, which no registry serves:
// events with subscriptions that keep their delegates weak or strong, filters, publication on the
// publisher's thread, the UI thread (through the synchronization context) or a background thread.
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>Specifies on which thread a subscriber is called.</summary>
    public enum ThreadOption
    {
        /// <summary>On the publisher's thread.</summary>
        PublisherThread,

        /// <summary>On the UI thread.</summary>
        UIThread,

        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread
    }

    /// <summary>Identifies a subscription.</summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        private readonly Guid token = Guid.NewGuid();

        /// <inheritdoc />
        public bool Equals(SubscriptionToken other)
        {
            return other != null && this.token == other.token;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return this.Equals(obj as SubscriptionToken);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.token.GetHashCode();
        }
    }

    /// <summary>A reference to a delegate, kept strong or weak.</summary>
    public interface IDelegateReference
    {
        /// <summary>Gets the delegate, or null when its target has been collected.</summary>
        Delegate Target { get; }
    }

    /// <summary>Keeps a delegate by a strong reference or by a weak reference to its target.</summary>
    public class DelegateReference : IDelegateReference
    {
        private readonly Delegate strongDelegate;
        private readonly WeakReference weakTarget;
        private readonly MethodInfo method;
        private readonly Type delegateType;

        /// <summary>Initializes a new instance of the <see cref="DelegateReference"/> class.</summary>
        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            if (@delegate == null)
            {
                throw new ArgumentNullException("delegate");
            }

            if (keepReferenceAlive || @delegate.Target == null)
            {
                this.strongDelegate = @delegate;
            }
            else
            {
                this.weakTarget = new WeakReference(@delegate.Target);
                this.method = @delegate.Method;
                this.delegateType = @delegate.GetType();
            }
        }

        /// <inheritdoc />
        public Delegate Target
        {
            get
            {
                if (this.strongDelegate != null)
                {
                    return this.strongDelegate;
                }

                object target = this.weakTarget.Target;
                return target == null ? null : Delegate.CreateDelegate(this.delegateType, target, this.method);
            }
        }
    }

    /// <summary>A subscription held by an event.</summary>
    public interface IEventSubscription
    {
        /// <summary>Gets or sets the token that identifies the subscription.</summary>
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>Returns the strategy that calls the subscriber, or null when it is gone.</summary>
        Action<object[]> GetExecutionStrategy();
    }

    /// <summary>A subscription that calls its action on the publisher's thread when its filter passes.</summary>
    public class EventSubscription<TPayload> : IEventSubscription
    {
        private readonly IDelegateReference actionReference;
        private readonly IDelegateReference filterReference;

        /// <summary>Initializes a new instance of the <see cref="EventSubscription{TPayload}"/> class.</summary>
        public EventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
        {
            if (actionReference == null || !(actionReference.Target is Action<TPayload>))
            {
                throw new ArgumentException("The action reference must hold an Action<TPayload>.", "actionReference");
            }

            if (filterReference == null || !(filterReference.Target is Predicate<TPayload>))
            {
                throw new ArgumentException("The filter reference must hold a Predicate<TPayload>.", "filterReference");
            }

            this.actionReference = actionReference;
            this.filterReference = filterReference;
        }

        /// <summary>Gets the action, or null when its target has been collected.</summary>
        public Action<TPayload> Action
        {
            get { return (Action<TPayload>)this.actionReference.Target; }
        }

        /// <summary>Gets the filter, or null when its target has been collected.</summary>
        public Predicate<TPayload> Filter
        {
            get { return (Predicate<TPayload>)this.filterReference.Target; }
        }

        /// <inheritdoc />
        public SubscriptionToken SubscriptionToken { get; set; }

        /// <inheritdoc />
        public virtual Action<object[]> GetExecutionStrategy()
        {
            Action<TPayload> action = this.Action;
            Predicate<TPayload> filter = this.Filter;
            if (action == null || filter == null)
            {
                return null;
            }

            return arguments =>
            {
                TPayload argument = arguments != null && arguments.Length > 0 && arguments[0] != null ? (TPayload)arguments[0] : default(TPayload);
                if (filter(argument))
                {
                    this.InvokeAction(action, argument);
                }
            };
        }

        /// <summary>Calls the action with the argument.</summary>
        public virtual void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            action(argument);
        }
    }

    /// <summary>Calls the action through the synchronization context captured at subscription (the UI thread).</summary>
    public class DispatcherEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        private readonly System.Threading.SynchronizationContext context;

        /// <summary>Initializes a new instance of the <see cref="DispatcherEventSubscription{TPayload}"/> class.</summary>
        public DispatcherEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, System.Threading.SynchronizationContext context)
            : base(actionReference, filterReference)
        {
            this.context = context;
        }

        /// <inheritdoc />
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            if (this.context == null)
            {
                action(argument);
            }
            else
            {
                this.context.Post(state => action((TPayload)state), argument);
            }
        }
    }

    /// <summary>Calls the action on a thread-pool thread.</summary>
    public class BackgroundEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        /// <summary>Initializes a new instance of the <see cref="BackgroundEventSubscription{TPayload}"/> class.</summary>
        public BackgroundEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
            : base(actionReference, filterReference)
        {
        }

        /// <inheritdoc />
        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(state => action((TPayload)state), argument);
        }
    }

    /// <summary>The base of all events: holds the subscriptions and publishes to them.</summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> subscriptions = new List<IEventSubscription>();

        /// <summary>Gets the subscriptions.</summary>
        protected ICollection<IEventSubscription> Subscriptions
        {
            get { return this.subscriptions; }
        }

        /// <summary>Adds a subscription and returns its token.</summary>
        protected virtual SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (this.subscriptions)
            {
                this.subscriptions.Add(eventSubscription);
            }

            return eventSubscription.SubscriptionToken;
        }

        /// <summary>Calls every live subscription, dropping those whose subscriber is gone.</summary>
        protected virtual void InternalPublish(params object[] arguments)
        {
            List<Action<object[]>> strategies = new List<Action<object[]>>();
            lock (this.subscriptions)
            {
                for (int i = this.subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<object[]> strategy = this.subscriptions[i].GetExecutionStrategy();
                    if (strategy == null)
                    {
                        this.subscriptions.RemoveAt(i);
                    }
                    else
                    {
                        strategies.Insert(0, strategy);
                    }
                }
            }

            foreach (Action<object[]> strategy in strategies)
            {
                strategy(arguments);
            }
        }

        /// <summary>Removes the subscription with the token.</summary>
        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (this.subscriptions)
            {
                this.subscriptions.RemoveAll(s => s.SubscriptionToken == token);
            }
        }

        /// <summary>Tells whether a subscription with the token exists.</summary>
        public virtual bool Contains(SubscriptionToken token)
        {
            lock (this.subscriptions)
            {
                return this.subscriptions.Any(s => s.SubscriptionToken == token);
            }
        }
    }

    /// <summary>Hands out one instance per event type.</summary>
    public interface IEventAggregator
    {
        /// <summary>Gets the single instance of the event type.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>Hands out one instance per event type.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        /// <inheritdoc />
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (this.events)
            {
                EventBase existing;
                if (!this.events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    this.events[typeof(TEventType)] = existing;
                }

                return (TEventType)existing;
            }
        }
    }
}

namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.Linq;
    using System.Threading;
    using Microsoft.Practices.Composite.Events;

    /// <summary>An event with a payload of type <typeparamref name="TPayload"/>.</summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        /// <summary>Subscribes on the publisher's thread with a weak reference.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread);
        }

        /// <summary>Subscribes on the given thread with a weak reference.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return this.Subscribe(action, threadOption, false);
        }

        /// <summary>Subscribes on the publisher's thread.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        /// <summary>Subscribes on the given thread.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return this.Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        /// <summary>Subscribes with a filter that decides for each payload whether the action is called.</summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            IDelegateReference actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
            IDelegateReference filterReference = filter != null
                ? new DelegateReference(filter, keepSubscriberReferenceAlive)
                : new DelegateReference(new Predicate<TPayload>(payload => true), true);

            EventSubscription<TPayload> subscription;
            switch (threadOption)
            {
                case ThreadOption.UIThread:
                    subscription = new DispatcherEventSubscription<TPayload>(actionReference, filterReference, SynchronizationContext.Current);
                    break;
                case ThreadOption.BackgroundThread:
                    subscription = new BackgroundEventSubscription<TPayload>(actionReference, filterReference);
                    break;
                default:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }

            return this.InternalSubscribe(subscription);
        }

        /// <summary>Publishes the payload to the subscribers.</summary>
        public virtual void Publish(TPayload payload)
        {
            this.InternalPublish(payload);
        }

        /// <summary>Removes the subscription of the action.</summary>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (this.Subscriptions)
            {
                IEventSubscription subscription = this.Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(s => s.Action == subscriber);
                if (subscription != null)
                {
                    this.Subscriptions.Remove(subscription);
                }
            }
        }

        /// <summary>Tells whether the action is subscribed.</summary>
        public virtual bool Contains(Action<TPayload> subscriber)
        {
            lock (this.Subscriptions)
            {
                return this.Subscriptions.Cast<EventSubscription<TPayload>>().Any(s => s.Action == subscriber);
            }
        }
    }
}
