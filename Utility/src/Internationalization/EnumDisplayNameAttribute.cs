namespace Welrevia.Utility.Internationalization
{
    using System;

    /// <summary>
    /// Names the resource string that an enum value is shown with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumDisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="translationResourceName">The name of the resource string.</param>
        /// <param name="translationResourceType">The resource class that holds it.</param>
        public EnumDisplayNameAttribute(string translationResourceName, Type translationResourceType)
        {
            this.TranslationResourceName = translationResourceName;
            this.TranslationResourceType = translationResourceType;
        }

        /// <summary>
        /// Gets the name of the resource string.
        /// </summary>
        public string TranslationResourceName { get; private set; }

        /// <summary>
        /// Gets the resource class that holds the string.
        /// </summary>
        public Type TranslationResourceType { get; private set; }
    }
}
