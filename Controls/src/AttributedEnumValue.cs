using Welrevia.Utility.Internationalization;

namespace Welrevia.Controls
{
    /// <summary>
    /// An enum value together with the text that its display name attribute gives it.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    public class AttributedEnumValue<T>
        where T : struct
    {
        /// <summary>
        /// Gets the enum value.
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Gets the text the value is shown with.
        /// </summary>
        public string Display { get; private set; }

        /// <summary>
        /// Gets the attributed value of an enum value.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The value with its display text.</returns>
        public AttributedEnumValue<T> GetAttributedEnumValue(T value)
        {
            ValueTranslation<T> translation = new EnumTranslator<T>().Translate(value);
            return new AttributedEnumValue<T> { Value = value, Display = translation.Translation };
        }
    }
}
