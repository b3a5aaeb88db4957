namespace Welrevia.Utility.Internationalization
{
    /// <summary>
    /// A value together with the text it is shown with.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class ValueTranslation<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValueTranslation{T}"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="translation">The text.</param>
        public ValueTranslation(T value, string translation)
        {
            this.Value = value;
            this.Translation = translation;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Translation { get; private set; }

        /// <summary>
        /// Returns the text.
        /// </summary>
        public override string ToString()
        {
            return this.Translation;
        }
    }
}
