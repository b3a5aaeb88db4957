/*
 * Gives model classes three helpers: a deep copy made by binary serialization, a reflective deep
 * equality check, and compact string forms for lists of ints, longs and bools. DeepEquals walks
 * the public instance properties of two objects of the same runtime type. Each property value goes
 * to CompareCollections or CompareValues, and these recurse through CompareCollectionItems,
 * CompareSequencedCollections and nested DeepEquals calls. The list helpers come in Build/Parse
 * pairs, where each Parse clears the target list and refills it. The Parse methods expect exactly
 * the format their matching Build method writes.
 */
namespace Welrevia.ObjectModel.BaseClasses
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using Welrevia.Utility.BaseClasses;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Base for serializable models; Clone depends on [Serializable], so every derived type and
    /// every object it references must be serializable too.
    /// </summary>
    [Serializable]
    public abstract class ModelBase : ValidationBase
    {
        /// <summary>
        /// Same character that BuildCsvStringFromLongList writes between numbers and
        /// ParseCsvStringToLongList splits on, though those two methods use a literal.
        /// </summary>
        public const char XmlSeparator = ';';

        protected ModelBase()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the self-validations of this model are turned off.
        /// </summary>
        protected bool IsValidationTurnedOf { get; set; }

        /// <summary>
        /// Gets a value indicating whether the program's licence is valid for this model's type; the
        /// self-validations that depend on it run only then.
        /// </summary>
        protected bool HasProperSerialNumber
        {
            get { return LicenseManager.IsValid(this.GetType()); }
        }

        /// <summary>
        /// Gets the name of the property that the expression reads.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="property">An expression such as <c>() => this.Name</c>.</param>
        /// <returns>The name of the property.</returns>
        public string GetPropertyName<T>(Expression<Func<T>> property)
        {
            // When the lambda's result has to be converted to T, the body is a conversion node
            // around the member access, so that wrapper is removed first.
            Expression body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            // Throws InvalidCastException if the expression is not a plain member access, for
            // example a method call.
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// Calls the property changed event for the property that the expression reads.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="property">An expression such as <c>() => this.Name</c>.</param>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            // Hands the name read from the expression to the string overload, so a renamed
            // property is still named correctly.
            this.OnPropertyChanged(this.GetPropertyName(property));
        }

        /// <summary>
        /// Returns a copy of the whole object graph, made by serializing it and reading it back in;
        /// callers cast the result to the concrete type.
        /// </summary>
        protected object Clone()
        {
            return this.CloneByBinarySerialization();
        }

        private object CloneByBinarySerialization()
        {
            System.Runtime.Serialization.IFormatter formatter =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var memoryStream = new MemoryStream())
            {
                // Fails if any object reachable from this one is not marked serializable.
                formatter.Serialize(memoryStream, this);
                // Rewinds the stream so that reading starts at the bytes just written and not at
                // the end of the stream.
                memoryStream.Seek(0, SeekOrigin.Begin);
                object clone = formatter.Deserialize(memoryStream);
                return clone;
            }
        }

        /// <summary>
        /// True only if instance has exactly the same runtime type and every compared public
        /// property matches; an instance of a subclass is never equal.
        /// </summary>
        public bool DeepEquals(object instance)
        {
            if (instance == null)
                return false;
            Type type1 = this.GetType();
            Type type2 = instance.GetType();
            if (type1 != type2)
                return false;
            // Both arrays come from the same type, so the two counts match and the name lookup
            // below always succeeds.
            PropertyInfo[] properties1 = type1.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo[] properties2 = type2.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            WelreviaAssertion.Assert(properties1.Length == properties2.Length);
            var dictionary = new Dictionary<string, PropertyInfo>();
            foreach (PropertyInfo prop in properties2)
            {
                // Two public properties with the same name, for example one hidden with new, would
                // trip this assertion.
                WelreviaAssertion.Assert(dictionary.ContainsKey(prop.Name) == false);
                dictionary.Add(prop.Name, prop);
            }

            foreach (PropertyInfo prop in properties1)
            {
                PropertyInfo propertyInfo;
                dictionary.TryGetValue(prop.Name, out propertyInfo);
                // Only the exact DeepEqualsIgnoreAttribute type switches a property off; a
                // subclass of that attribute does not.
                bool concernsTreatedPropertyType = true;
                object[] attributes = prop.GetCustomAttributes(true);
                foreach (Attribute attribute in attributes)
                {
                    if (attribute.GetType() == typeof(DeepEqualsIgnoreAttribute))
                        concernsTreatedPropertyType = false;
                }

                WelreviaAssertion.Assert(prop.GetType() == propertyInfo.GetType());
                WelreviaAssertion.Assert(prop.Name == propertyInfo.Name);
                // A type counts as a collection only if it implements non-generic ICollection,
                // looked up by name. A read-only collection property is still compared.
                if (concernsTreatedPropertyType && prop.CanRead && prop.PropertyType.GetInterface(typeof(ICollection).Name) != null)
                {
                    ICollection enumerable1 =
                        (ICollection) prop.GetValue(
                            this,
                            BindingFlags.Public | BindingFlags.Instance,
                            null,
                            null,
                            null);
                    ICollection enumerable2 =
                        (ICollection) propertyInfo.GetValue(
                            instance,
                            BindingFlags.Public | BindingFlags.Instance,
                            null,
                            null,
                            null);
                    if (!CompareCollections(enumerable1, enumerable2))
                        return false;
                }
                else if (concernsTreatedPropertyType && prop.CanWrite && prop.CanRead)
                {
                    // Reached only for properties that can be both read and written, so read-only
                    // non-collection properties are skipped. With Ids { get; set; } holding a List
                    // and Name { get; }, Ids is compared item by item and Name is ignored.
                    object value1 =
                        prop.GetValue(
                            this,
                            BindingFlags.Public | BindingFlags.Instance,
                            null,
                            null,
                            null);
                    object value2 =
                        propertyInfo.GetValue(
                            instance,
                            BindingFlags.Public | BindingFlags.Instance,
                            null,
                            null,
                            null);
                    if (!CompareValues(value1, value2))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Value types and strings are compared with Equals, and ModelBase values recursively with
        /// DeepEquals. A boxed int 3 and a boxed long 3 differ, because int.Equals(long) is false.
        /// </summary>
        private static bool CompareValues(object value1, object value2)
        {
            if (value1 == null && value2 == null)
            {
                return true;
            }
            else if (value1 == null && value2 != null)
            {
                return false;
            }
            else if (value1.GetType().IsValueType)
            {
                if (!value1.Equals(value2))
                    return false;
            }
            else if (value1.GetType().IsSubclassOf(typeof(ModelBase)))
            {
                ModelBase modelBase1 = value1 as ModelBase;
                ModelBase modelBase2 = value2 as ModelBase;
                if (!modelBase1.DeepEquals(modelBase2))
                    return false;
            }
            else if (value1 is string)
            {
                if (!value1.Equals(value2))
                    return false;
            }
            else
            {
                // Any other reference type ends up here and reaches the final return only if the
                // assertion lets it through.
                WelreviaAssertion.Assert(
                    value1.GetType().IsValueType
                    || value1.GetType().IsSubclassOf(typeof(ModelBase)));
            }

            return true;
        }

        /// <summary>
        /// Items must have the same exact runtime type. Items that are collections recurse into
        /// CompareCollections, and all other items go to CompareValues.
        /// </summary>
        private static bool CompareCollectionItems(
            object obj1,
            object obj2)
        {
            if (obj1 == null && obj2 == null)
            {
                return true;
            }
            else if (obj1 == null || obj2 == null)
            {
                return false;
            }
            else if (obj1.GetType() != obj2.GetType())
            {
                return false;
            }
            else if (obj1.GetType().GetInterface(typeof(ICollection).Name) != null)
            {
                if (!CompareCollections((ICollection) obj1, (ICollection) obj2))
                    return false;
            }
            else
            {
                if (!CompareValues(obj1, obj2))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Compares by position: the two enumerators advance in step, so [1, 2] and [2, 1] are
        /// unequal. The counts are checked first, so neither enumerator runs past its end.
        /// </summary>
        private static bool CompareSequencedCollections(ICollection collection1, ICollection collection2)
        {
            if (collection1.Count != collection2.Count)
                return false;

            var enumerator1 = collection1.GetEnumerator();
            var enumerator2 = collection2.GetEnumerator();

            for (int index = 0; index < collection1.Count; ++index)
            {
                enumerator1.MoveNext();
                enumerator2.MoveNext();
                var item1 = enumerator1.Current;
                var item2 = enumerator2.Current;

                if (item1 == null && item2 == null)
                {
                    continue;
                }else if (item1 == null && item2 != null)
                {
                    return false;
                }else if (item1 != null && item2 == null)
                {
                    return false;
                }
                else
                {
                    if (!CompareCollectionItems(item1, item2))
                        return false;
                }
            }

            return true;
        }

        private static bool CompareCollections(ICollection collection1, ICollection collection2)
        {
            // Two null collections are equal, and a null collection never equals a non-null one.
            if (collection1 == null || collection2 == null)
                return collection1 == collection2;
            if (collection1.Count != collection2.Count)
                return false;

            // The kind of comparison is chosen from collection1's type only. Lists, stacks and
            // queues are compared in order.
            if(
                collection1 is IList
                || collection1 is Stack
                || collection1 is Queue
                || collection1.GetType().Equals(typeof(System.Collections.Stack))
                || collection1.GetType().Equals(typeof(System.Collections.Queue)))
            {
                if(!CompareSequencedCollections(collection1, collection2))
                    return false;
            }
            else if (collection1 is IDictionary)
            {
                // Every key of the first dictionary must be found in the second one, with a
                // deep-equal value. Because the counts are already equal, the second dictionary
                // cannot hold extra keys.
                var dictionary1 = (IDictionary) collection1;
                var dictionary2 = (IDictionary) collection2;
                foreach (object key in dictionary1.Keys)
                    if (!dictionary2.Contains(key) || !CompareCollectionItems(dictionary1[key], dictionary2[key]))
                        return false;
            }
            else if(collection1.GetType().IsGenericType && collection1.GetType().GetGenericTypeDefinition().Equals(typeof(System.Collections.Generic.HashSet<>)))
            {
                // HashSet items are compared without regard to order. Each item needs a deep-equal
                // counterpart in the other set, checked in both directions, at n×m item
                // comparisons per pass.
                foreach (object item1 in collection1)
                {
                    bool contained = false;
                    foreach (object item2 in collection2)
                        if (CompareCollectionItems(item1, item2))
                            contained = true;

                    if (contained == false)
                        return false;
                }

                foreach (object item2 in collection2)
                {
                    bool contained = false;
                    foreach (object item1 in collection1)
                        if (CompareCollectionItems(item1, item2))
                            contained = true;

                    if (contained == false)
                        return false;
                }
            }
            else
            {
                // Any other collection kind cannot be compared, so an exception is thrown instead
                // of returning a result.
                throw new WelreviaException(
                    StringFormatter.Format(
                        Welrevia.ObjectModel.Resources.Messages.ModelBase_ICollectionTypeNotCompared));
            }

            return true;
        }

        #region Serialize a List

        /// <summary>
        /// Public entry point; the list is stored in the Base64 form.
        /// </summary>
        protected static string BuildStringFromIntList(List<int> intList)
        {
            return BuildBase64StringFromIntList(intList);
        }

        /// <summary>
        /// Reverses BuildStringFromIntList and replaces the contents of intList.
        /// </summary>
        protected void ParseStringToIntList(List<int> intList, string toParse)
        {
            ParseBase64StringToIntList(intList, toParse);
        }

        /// <summary>
        /// Writes four bytes per int in the machine's byte order and encodes them as Base64. On a
        /// little-endian machine [1] gives "AQAAAA==", and an empty list gives "".
        /// </summary>
        private static string BuildBase64StringFromIntList(List<int> intList)
        {
            using (var memStream = new MemoryStream(intList.Count * sizeof(int)))
            {
                foreach (int member in intList)
                {
                    var bytes = BitConverter.GetBytes(member);
                    memStream.Write(bytes, 0, bytes.Length);
                }

                return Convert.ToBase64String(memStream.ToArray());
            }
        }

        private void ParseBase64StringToIntList(List<int> intList, string toParse)
        {
            int intSize = sizeof(int);
            var bytes = Convert.FromBase64String(toParse);
            // The capacity is set from the byte count ahead of time. A length that is not a
            // multiple of four makes the last ToInt32 call throw.
            int numberItems = bytes.Length / intSize;
            // Clearing first means the list holds only the parsed values, so an empty string
            // leaves it empty.
            intList.Clear();
            intList.Capacity = numberItems;
            for (int offset = 0; offset < bytes.Length; offset += intSize)
            {
                intList.Add(BitConverter.ToInt32(bytes, offset));
            }
        }

        protected static string BuildStringFromLongList(List<long> longList)
        {
            return BuildBase64StringFromLongList(longList);
        }

        protected void ParseStringToLongList(List<long> longList, string toParse)
        {
            ParseBase64StringToLongList(longList, toParse);
        }

        /// <summary>
        /// Same scheme as the int version, with eight bytes per long, so [1] becomes eight bytes
        /// before encoding.
        /// </summary>
        private static string BuildBase64StringFromLongList(List<long> longList)
        {
            using (var memStream = new MemoryStream(longList.Count * sizeof(long)))
            {
                foreach (long member in longList)
                {
                    var bytes = BitConverter.GetBytes(member);
                    memStream.Write(bytes, 0, bytes.Length);
                }

                return Convert.ToBase64String(memStream.ToArray());
            }
        }

        /// <summary>
        /// Joins the values in invariant culture with ';' between them and none after the last, so
        /// [1, 2, 3] gives "1;2;3".
        /// </summary>
        private static string BuildCsvStringFromLongList(List<long> longList)
        {
            var longString = new StringBuilder();
            int counter = 0;
            foreach (long member in longList)
            {
                counter++;
                // The counter identifies the last element, which gets no separator.
                if (counter == longList.Count)
                    longString.Append(member.ToString(CultureInfo.InvariantCulture));
                else
                    longString.Append(member.ToString(CultureInfo.InvariantCulture) + ';');
            }

            return longString.ToString();
        }

        /// <summary>
        /// Reads eight bytes per long in the machine's byte order, the same order
        /// BuildBase64StringFromLongList writes.
        /// </summary>
        private void ParseBase64StringToLongList(List<long> longList, string toParse)
        {
            int longSize = sizeof(long);
            var bytes = Convert.FromBase64String(toParse);
            int numberItems = bytes.Length / longSize;
            longList.Clear();
            longList.Capacity = numberItems;
            for (int offset = 0; offset < bytes.Length; offset += longSize)
            {
                longList.Add(BitConverter.ToInt64(bytes, offset));
            }
        }
        /// <summary>
        /// Empty pieces are skipped, so "1;;2;" gives [1, 2]. A piece that is not a number throws,
        /// naming the piece and this model's type, and the list keeps whatever was added before it.
        /// </summary>
        private void ParseCsvStringToLongList(List<long> longList, string toParse)
        {
            longList.Clear();
            string[] splitted = toParse.Split(';');
            foreach (string item in splitted)
                if (item.Length > 0)
                {
                    try
                    {
                        longList.Add(long.Parse(item, CultureInfo.InvariantCulture));
                    }
                    catch (Exception)
                    {
                        throw new WelreviaException(
                            StringFormatter.Format(
                                Welrevia.ObjectModel.Resources.Messages.ModelBase_NoNumeric,
                                item,
                                GetType().FullName));
                    }
                }
        }

        /// <summary>
        /// Writes one character per element, '1' for true and '0' for false, so [true, false, true]
        /// gives "101".
        /// </summary>
        protected static string BuildStringFromBoolList(List<bool> boolList)
        {
            var boolString = new StringBuilder(boolList.Count);
            foreach (bool member in boolList)
                if (member)
                    boolString.Append('1');
                else
                    boolString.Append('0');

            return boolString.ToString();
        }

        /// <summary>
        /// Accepts only '0' and '1'. Any other character throws, naming the character and this
        /// model's type, and the list keeps the values parsed before it.
        /// </summary>
        protected void ParseStringToBoolList(List<bool> booleanList, string toParse)
        {
            booleanList.Clear();
            // Each character yields at most one element, so the string length is the most the list
            // can need.
            booleanList.Capacity = toParse.Length;
            foreach (char one in toParse)
                if (one == '1')
                    booleanList.Add(true);
                else if (one == '0')
                    booleanList.Add(false);
                else
                {
                    throw new WelreviaException(
                            StringFormatter.Format(
                                Welrevia.ObjectModel.Resources.Messages.ModelBase_NoBoolean,
                                one,
                                GetType().FullName));
                }
        }
        #endregion
    }
}
