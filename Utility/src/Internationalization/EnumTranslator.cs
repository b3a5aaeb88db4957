using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common;
using Welrevia.Utility.Resources;

namespace Welrevia.Utility.Internationalization
{
    /// <summary>
    /// Helper class to translate any enum values.
    /// </summary>
    public class EnumTranslator<T>
        where T : struct
    {
        #region Fields

        private IList<ValueTranslation<T>> translationList;
        private IDictionary<string, ValueTranslation<T>> sortedTranslationDictionary;
        private Type type;

        #endregion

        #region Construction and Destruction
        /// <summary>        
        /// Initializes a new instance of the <see cref="EnumTranslator{T}"/> class.
        /// </summary>
        public EnumTranslator()
        {
            type = typeof(T);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Translates the enum value.
        /// </summary>
        /// <param name="enumValue">The enum value.</param>
        /// <returns>The translation of this enum value</returns>
        private string TranslateEnumValue(object enumValue)
        {
            string text = string.Empty;
            System.Reflection.FieldInfo field = type.GetField(enumValue.ToString());
            if (field == null)
            {
                throw new ArgumentException(StringFormatter.Format(Messages.EnumTranslator_InvalidEnumValue, enumValue, type.FullName));
            }

            object[] attributes = field.GetCustomAttributes(typeof(EnumDisplayNameAttribute), false);
            EnumDisplayNameAttribute attr = attributes.FirstOrDefault() as EnumDisplayNameAttribute;
            if (attr != null)
            {
                text = ResourceStringLoader.LoadString(attr.TranslationResourceType.FullName, attr.TranslationResourceName, attr.TranslationResourceType.Assembly);
            }

            if (string.IsNullOrEmpty(text))
            {
                text = System.Enum.GetName(type, enumValue);
            }

            return text;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Translates the specified enum value.
        /// </summary>
        /// <param name="enumValue">The enum value.</param>
        /// <returns>The <see cref="ValueTranslation{T}"/> which contains the value and its translation.</returns>
        public ValueTranslation<T> Translate(T enumValue)
        {
            string text = TranslateEnumValue(enumValue);
            return new ValueTranslation<T>(enumValue, text);
        }

        /// <summary>
        /// Gets the translation list of the enum values.
        /// </summary>
        /// <value>The translation list.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006", Justification = "A nested generic is fine here.")]
        public IList<ValueTranslation<T>> TranslationList
        {
            get
            {
                if (translationList == null)
                {
                    translationList = new List<ValueTranslation<T>>();
                    Array values = System.Enum.GetValues(type);

                    foreach (T value in values)
                    {
                        string text = TranslateEnumValue(value);
                        var translation = new ValueTranslation<T>(value, text);
                        translationList.Add(translation);
                    }
                }
                return translationList;
            }
        }

        /// <summary>
        /// Gets the translation dictionary ordered by the translation.
        /// </summary>
        /// <value>The translation dictionary.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006", Justification = "A nested generic is fine here.")]
        public IDictionary<string, ValueTranslation<T>> SortedTranslationDictionary
        {
            get
            {
                if (sortedTranslationDictionary == null)
                {

                    IList<ValueTranslation<T>> translations = TranslationList;
                    sortedTranslationDictionary = new SortedList<string, ValueTranslation<T>>();


                    foreach (ValueTranslation<T> translation in translations)
                    {
                        sortedTranslationDictionary.Add(translation.Translation, translation);
                    }
                }

                return sortedTranslationDictionary;
            }

        }


        #endregion

    }
}
