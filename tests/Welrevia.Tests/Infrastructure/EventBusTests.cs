namespace Welrevia.Tests.Infrastructure
{
    using System.Collections.Generic;
    using System.Threading;
    using Welrevia.Infrastructure.Events;
    using Welrevia.ObjectModel.Models.Utilities.RunControllerEventData;
    using Welrevia.Infrastructure.Events.RunController;
    using Welrevia.Utility;
    using Xunit;

    public class EventBusTests
    {
        private readonly List<string> received = new List<string>();

        [Fact]
        public void SubscribersGetWhatPassesTheirFilterUntilTheyUnsubscribe()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                InstrumentIdEvent instrumentIdEvent = context.EventAggregator.GetEvent<InstrumentIdEvent>();
                instrumentIdEvent.Subscribe(this.OnInstrumentId, Microsoft.Practices.Composite.Events.ThreadOption.PublisherThread, true, argument => argument.InstrumentId != "ignored");

                instrumentIdEvent.Publish(new InstrumentIdEventArgument("A1"));
                instrumentIdEvent.Publish(new InstrumentIdEventArgument("ignored"));
                instrumentIdEvent.Unsubscribe(this.OnInstrumentId);
                instrumentIdEvent.Publish(new InstrumentIdEventArgument("B2"));

                Assert.Equal(new List<string> { "A1" }, this.received);
            }
        }

        [Fact]
        public void AnEventPublishedOnAnotherThreadIsDeliveredOnTheDispatcherThread()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                Thread deliveredOn = null;
                SessionFinishedEvent sessionFinished = context.EventAggregator.GetEvent<SessionFinishedEvent>();
                sessionFinished.Subscribe(empty => deliveredOn = Thread.CurrentThread, true);

                Thread publisher = new Thread(() => sessionFinished.Publish(EmptyEventArgument.Empty));
                publisher.Start();
                publisher.Join();

                Assert.Null(deliveredOn);
                Assert.True(InfrastructureContext.PumpUntil(() => deliveredOn != null));
                Assert.Same(Thread.CurrentThread, deliveredOn);
            }
        }

        private void OnInstrumentId(InstrumentIdEventArgument argument)
        {
            this.received.Add(argument.InstrumentId);
        }
    }
}
