using System;
using System.ComponentModel;


using Welrevia.ObjectModel.BaseClasses;

namespace Welrevia.ObjectModel.Models.Utilities
{
    using System;

    //   P R O P E R T Y   I N F O   A T T R I B U T E
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MockPropertyInfoAttribute : Attribute
    {
        public MockPropertyInfoAttribute(Type typeInformation, string name, string description)
        {
            // Attribute constructors run when the attribute is read through reflection, so the
            // license check happens then, not at compile time.
            LicenseManager.Validate(typeof(MockPropertyInfoAttribute));

            TypeInformation = typeInformation;
            Name = name;
            Description = description;
        }

        public Type TypeInformation { get; private set; }

        public string Name { get; private set; }
        public string Description { get; private set; }
    }
}
