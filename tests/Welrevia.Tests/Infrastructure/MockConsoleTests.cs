namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Tests.Instrument;
    using Xunit;

    public class MockConsoleTests
    {
        [Fact]
        public void TheConsoleReadsAndWritesTheMockPropertiesThroughTheAdapter()
        {
            using (InstrumentRig rig = new InstrumentRig())
            {
                rig.Adapter.SetMockDeviceProperty(MockProperty.CartridgeRemainingRuns, "12");

                IList<InstrumentMockConsoleObject> consoleObjects = rig.Container.Resolve<InstrumentMockPropertyFactory>().CreateConsoleObjects();
                Assert.Equal(Enum.GetValues(typeof(MockProperty)).Length, consoleObjects.Count);

                IntegerMockConsoleObject runs = (IntegerMockConsoleObject)consoleObjects.Single(consoleObject => consoleObject.Property == MockProperty.CartridgeRemainingRuns);
                runs.RefreshCommand.Execute(null);
                Assert.Equal(12, runs.Value);

                runs.Value = 7;
                Assert.True(runs.IsDirty);
                runs.SendCommand.Execute(null);
                Assert.Equal("7", rig.Adapter.GetMockDeviceProperty(MockProperty.CartridgeRemainingRuns));
                Assert.False(runs.IsDirty);
            }
        }
    }
}
