namespace Welrevia.ObjectModel.Models.Utilities
{
    using System;

    /// <summary>
    /// Gives an enumeration value the string that stands for it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class StringValueAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringValueAttribute"/> class.
        /// </summary>
        /// <param name="value">The string of the value.</param>
        public StringValueAttribute(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Gets the string of the value.
        /// </summary>
        public string Value { get; private set; }
    }
}
