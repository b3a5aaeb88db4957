namespace Welrevia.Infrastructure.GlobalDialogs.InstrumentMockConsole
{
    using System.Collections.Generic;
    using System.Reflection;
    using Unity;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// Creates one console object for each <see cref="MockProperty"/>, from its <see cref="MockPropertyInfoAttribute"/>:
    /// an <see cref="IntegerMockConsoleObject"/> for integer properties, a <see cref="StringMockConsoleObject"/> for the others.
    /// </summary>
    public class InstrumentMockPropertyFactory : IInstrumentMockPropertyFactory
    {
        private readonly IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentMockPropertyFactory"/> class.
        /// </summary>
        /// <param name="container">The container the console objects resolve the run controller adapter from.</param>
        public InstrumentMockPropertyFactory(IUnityContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates one console object for each mock device property.
        /// </summary>
        /// <returns>The console objects, in the order of the properties.</returns>
        public IList<InstrumentMockConsoleObject> CreateConsoleObjects()
        {
            List<InstrumentMockConsoleObject> consoleObjects = new List<InstrumentMockConsoleObject>();
            foreach (FieldInfo field in typeof(MockProperty).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                MockPropertyInfoAttribute info = (MockPropertyInfoAttribute)field.GetCustomAttribute(typeof(MockPropertyInfoAttribute));
                InstrumentMockConsoleObject consoleObject = info != null && info.TypeInformation == typeof(int)
                    ? (InstrumentMockConsoleObject)new IntegerMockConsoleObject(this.container)
                    : new StringMockConsoleObject(this.container);
                consoleObject.Property = (MockProperty)field.GetValue(null);
                consoleObject.Name = info != null ? info.Name : field.Name;
                consoleObject.Description = info != null ? info.Description : string.Empty;
                consoleObjects.Add(consoleObject);
            }

            return consoleObjects;
        }
    }
}
