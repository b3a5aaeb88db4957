namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using System.Collections.Generic;

    /// <summary>
    /// Creates the console objects of the mock device properties.
    /// </summary>
    public interface IInstrumentMockPropertyFactory
    {
        /// <summary>
        /// Creates one console object for each mock device property.
        /// </summary>
        /// <returns>The console objects.</returns>
        IList<InstrumentMockConsoleObject> CreateConsoleObjects();
    }
}
