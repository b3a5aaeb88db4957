namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using Unity;
    using Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole;
    using Welrevia.Infrastructure.Interfaces.Instrument;
    using Welrevia.ObjectModel.Models.Utilities;
    using Xunit;

    public class MockConsoleTests
    {
        [Fact]
        public void TheConsoleReadsAndWritesTheMockPropertiesThroughTheAdapter()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                MockDeviceProperties device = new MockDeviceProperties();
                device.Values[MockProperty.CartridgeRemainingRuns] = "12";
                context.Container.RegisterInstance<IRunControllerAdapter>((IRunControllerAdapter)device.GetTransparentProxy());

                IList<InstrumentMockConsoleObject> consoleObjects = context.Container.Resolve<InstrumentMockPropertyFactory>().CreateConsoleObjects();
                Assert.Equal(Enum.GetValues(typeof(MockProperty)).Length, consoleObjects.Count);

                IntegerMockConsoleObject runs = (IntegerMockConsoleObject)consoleObjects.Single(consoleObject => consoleObject.Property == MockProperty.CartridgeRemainingRuns);
                runs.RefreshCommand.Execute(null);
                Assert.Equal(12, runs.Value);

                runs.Value = 7;
                Assert.True(runs.IsDirty);
                runs.SendCommand.Execute(null);
                Assert.Equal("7", device.Values[MockProperty.CartridgeRemainingRuns]);
                Assert.False(runs.IsDirty);
            }
        }

        /// <summary>
        /// The mock device properties behind <see cref="IRunControllerAdapter"/>'s Get/SetMockDeviceProperty.
        /// </summary>
        private sealed class MockDeviceProperties : RealProxy
        {
            public MockDeviceProperties()
                : base(typeof(IRunControllerAdapter))
            {
            }

            public Dictionary<MockProperty, string> Values { get; } = new Dictionary<MockProperty, string>();

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                object result = null;
                if (call.MethodName == "GetMockDeviceProperty")
                {
                    string value;
                    result = this.Values.TryGetValue((MockProperty)call.Args[0], out value) ? value : string.Empty;
                }
                else if (call.MethodName == "SetMockDeviceProperty")
                {
                    this.Values[(MockProperty)call.Args[0]] = (string)call.Args[1];
                }
                else
                {
                    throw new NotSupportedException(call.MethodName);
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
