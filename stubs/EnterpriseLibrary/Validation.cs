// Stand-in for Enterprise Library Validation, which no registry serves: validators built by reflection from
// the validation attributes on a type's public properties and from its self-validation methods.
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    /// <summary>One validation failure.</summary>
    public class ValidationResult
    {
        /// <summary>Initializes a new instance of the <see cref="ValidationResult"/> class.</summary>
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            this.Message = message;
            this.Target = target;
            this.Key = key;
            this.Tag = tag;
            this.Validator = validator;
        }

        /// <summary>Gets the message.</summary>
        public string Message { get; private set; }

        /// <summary>Gets the object that was validated.</summary>
        public object Target { get; private set; }

        /// <summary>Gets the key, the name of the property that failed.</summary>
        public string Key { get; private set; }

        /// <summary>Gets the tag.</summary>
        public string Tag { get; private set; }

        /// <summary>Gets the validator that failed.</summary>
        public Validator Validator { get; private set; }
    }

    /// <summary>The failures of a validation.</summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> results = new List<ValidationResult>();

        /// <summary>Gets a value indicating whether nothing failed.</summary>
        public bool IsValid
        {
            get { return this.results.Count == 0; }
        }

        /// <summary>Gets the number of failures.</summary>
        public int Count
        {
            get { return this.results.Count; }
        }

        /// <summary>Adds a failure.</summary>
        public void AddResult(ValidationResult validationResult)
        {
            this.results.Add(validationResult);
        }

        /// <summary>Adds failures; null adds nothing.</summary>
        public void AddAllResults(IEnumerable<ValidationResult> sourceValidationResults)
        {
            if (sourceValidationResults != null)
            {
                this.results.AddRange(sourceValidationResults);
            }
        }

        /// <inheritdoc />
        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>The base of the validators.</summary>
    public abstract class Validator
    {
        /// <summary>Initializes a new instance of the <see cref="Validator"/> class.</summary>
        protected Validator(string messageTemplate, string tag)
        {
            this.MessageTemplate = messageTemplate;
            this.Tag = tag;
        }

        /// <summary>Gets or sets the message template.</summary>
        public string MessageTemplate { get; set; }

        /// <summary>Gets or sets the tag.</summary>
        public string Tag { get; set; }

        /// <summary>Validates the object and returns the failures.</summary>
        public ValidationResults Validate(object target)
        {
            ValidationResults results = new ValidationResults();
            this.DoValidate(target, target, null, results);
            return results;
        }

        /// <summary>Validates the object and adds the failures.</summary>
        public void Validate(object target, ValidationResults validationResults)
        {
            this.DoValidate(target, target, null, validationResults);
        }

        /// <summary>Validates <paramref name="objectToValidate"/>, found under <paramref name="key"/> of <paramref name="currentTarget"/>.</summary>
        public abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        /// <summary>Adds a failure with the message template formatted with the value and the arguments.</summary>
        protected void LogValidationResult(ValidationResults validationResults, object objectToValidate, object currentTarget, string key, params object[] arguments)
        {
            object[] all = new object[] { objectToValidate, key, this.Tag }.Concat(arguments).ToArray();
            validationResults.AddResult(new ValidationResult(string.Format(this.MessageTemplate ?? string.Empty, all), currentTarget, key, this.Tag, this));
        }
    }

    /// <summary>Builds validators for types.</summary>
    public static class ValidationFactory
    {
        /// <summary>Creates the validator of the type from its attributes.</summary>
        public static Validator CreateValidator(Type targetType)
        {
            return new TypeValidator(targetType);
        }

        /// <summary>Creates the validator of the type from its attributes.</summary>
        public static Validator CreateValidator<T>()
        {
            return new TypeValidator(typeof(T));
        }

        private sealed class TypeValidator : Validator
        {
            private readonly Type type;

            public TypeValidator(Type type)
                : base(null, null)
            {
                this.type = type;
            }

            public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
            {
                if (objectToValidate == null)
                {
                    return;
                }

                foreach (ValueValidatorAttribute attribute in this.type.GetCustomAttributes(typeof(ValueValidatorAttribute), true))
                {
                    attribute.CreateValidator(this.type).DoValidate(objectToValidate, objectToValidate, null, validationResults);
                }

                foreach (PropertyInfo property in this.type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    object[] attributes = property.GetCustomAttributes(typeof(ValueValidatorAttribute), true);
                    if (attributes.Length == 0 || property.GetIndexParameters().Length > 0 || !property.CanRead)
                    {
                        continue;
                    }

                    object value = property.GetValue(objectToValidate, null);
                    foreach (ValueValidatorAttribute attribute in attributes)
                    {
                        attribute.CreateValidator(property.PropertyType).DoValidate(value, objectToValidate, property.Name, validationResults);
                    }
                }

                for (Type current = this.type; current != null; current = current.BaseType)
                {
                    if (!current.IsDefined(typeof(HasSelfValidationAttribute), false))
                    {
                        continue;
                    }

                    foreach (MethodInfo method in current.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        ParameterInfo[] parameters = method.GetParameters();
                        if (method.IsDefined(typeof(SelfValidationAttribute), false) && method.ReturnType == typeof(void)
                            && parameters.Length == 1 && parameters[0].ParameterType == typeof(ValidationResults))
                        {
                            try
                            {
                                method.Invoke(objectToValidate, new object[] { validationResults });
                            }
                            catch (TargetInvocationException ex)
                            {
                                throw ex.InnerException;
                            }
                        }
                    }
                }
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;

    /// <summary>Marks a type whose methods marked <see cref="SelfValidationAttribute"/> take part in its validation.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public sealed class HasSelfValidationAttribute : Attribute
    {
    }

    /// <summary>Marks a method <c>void M(ValidationResults)</c> that validates its object.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class SelfValidationAttribute : Attribute
    {
    }

    /// <summary>Whether a range bound is part of the range.</summary>
    public enum RangeBoundaryType
    {
        /// <summary>There is no bound.</summary>
        Ignore,

        /// <summary>The bound is part of the range.</summary>
        Inclusive,

        /// <summary>The bound is not part of the range.</summary>
        Exclusive
    }

    /// <summary>The base of the validation attributes: the message template, given or taken from a resource.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public abstract class ValueValidatorAttribute : Attribute
    {
        /// <summary>Gets or sets the message template.</summary>
        public string MessageTemplate { get; set; }

        /// <summary>Gets or sets the name of the resource that holds the message template.</summary>
        public string MessageTemplateResourceName { get; set; }

        /// <summary>Gets or sets the resource class that holds the message template.</summary>
        public Type MessageTemplateResourceType { get; set; }

        /// <summary>Gets or sets the tag.</summary>
        public string Tag { get; set; }

        /// <summary>Gets or sets a value indicating whether the rule is negated.</summary>
        public bool Negated { get; set; }

        /// <summary>Creates the validator for a value of the type.</summary>
        public Validator CreateValidator(Type targetType)
        {
            Validator validator = this.DoCreateValidator(targetType);
            validator.Tag = this.Tag;
            string template = this.MessageTemplate;
            if (template == null && this.MessageTemplateResourceType != null && this.MessageTemplateResourceName != null)
            {
                PropertyInfo property = this.MessageTemplateResourceType.GetProperty(this.MessageTemplateResourceName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                template = property != null ? (string)property.GetValue(null, null)
                    : new System.Resources.ResourceManager(this.MessageTemplateResourceType.FullName, this.MessageTemplateResourceType.Assembly).GetString(this.MessageTemplateResourceName);
            }

            if (template != null)
            {
                validator.MessageTemplate = template;
            }

            return validator;
        }

        /// <summary>Creates the validator.</summary>
        protected abstract Validator DoCreateValidator(Type targetType);
    }

    /// <summary>Checks that a value lies in a range.</summary>
    public class RangeValidator : Validator
    {
        private readonly IComparable lowerBound;
        private readonly RangeBoundaryType lowerBoundType;
        private readonly IComparable upperBound;
        private readonly RangeBoundaryType upperBoundType;
        private readonly bool negated;

        /// <summary>Initializes a new instance of the <see cref="RangeValidator"/> class.</summary>
        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType, IComparable upperBound, RangeBoundaryType upperBoundType, bool negated)
            : base("The value must fall within the range \"{3}\" ({4}) - \"{5}\" ({6}).", null)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
            this.negated = negated;
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool inRange = false;
            if (objectToValidate != null)
            {
                IComparable value = (IComparable)Convert.ChangeType(objectToValidate, this.lowerBound.GetType(), CultureInfo.InvariantCulture);
                inRange = IsInside(value.CompareTo(this.lowerBound), this.lowerBoundType) && IsInside(-value.CompareTo(this.upperBound), this.upperBoundType);
            }

            if (inRange == this.negated)
            {
                this.LogValidationResult(validationResults, objectToValidate, currentTarget, key, this.lowerBound, this.lowerBoundType, this.upperBound, this.upperBoundType);
            }
        }

        private static bool IsInside(int comparison, RangeBoundaryType boundaryType)
        {
            switch (boundaryType)
            {
                case RangeBoundaryType.Inclusive:
                    return comparison >= 0;
                case RangeBoundaryType.Exclusive:
                    return comparison > 0;
                default:
                    return true;
            }
        }
    }

    /// <summary>Checks that a value lies in a range.</summary>
    public sealed class RangeValidatorAttribute : ValueValidatorAttribute
    {
        private readonly IComparable lowerBound;
        private readonly RangeBoundaryType lowerBoundType;
        private readonly IComparable upperBound;
        private readonly RangeBoundaryType upperBoundType;

        /// <summary>Initializes a new instance of the <see cref="RangeValidatorAttribute"/> class; both bounds inclusive.</summary>
        public RangeValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="RangeValidatorAttribute"/> class.</summary>
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
        }

        /// <summary>Initializes a new instance of the <see cref="RangeValidatorAttribute"/> class.</summary>
        public RangeValidatorAttribute(double lowerBound, RangeBoundaryType lowerBoundType, double upperBound, RangeBoundaryType upperBoundType)
        {
            this.lowerBound = lowerBound;
            this.lowerBoundType = lowerBoundType;
            this.upperBound = upperBound;
            this.upperBoundType = upperBoundType;
        }

        /// <inheritdoc />
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidator(this.lowerBound, this.lowerBoundType, this.upperBound, this.upperBoundType, this.Negated);
        }
    }

    /// <summary>Checks the length of a string.</summary>
    public class StringLengthValidator : Validator
    {
        private readonly int lowerBound;
        private readonly int upperBound;
        private readonly bool negated;

        /// <summary>Initializes a new instance of the <see cref="StringLengthValidator"/> class.</summary>
        public StringLengthValidator(int lowerBound, int upperBound, bool negated)
            : base("The length of the value must fall within the range \"{3}\" ({4}) - \"{5}\" ({6}).", null)
        {
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
            this.negated = negated;
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            string text = objectToValidate as string;
            bool inRange = text != null && text.Length >= this.lowerBound && text.Length <= this.upperBound;
            if (inRange == this.negated)
            {
                this.LogValidationResult(validationResults, objectToValidate, currentTarget, key, this.lowerBound, RangeBoundaryType.Inclusive, this.upperBound, RangeBoundaryType.Inclusive);
            }
        }
    }

    /// <summary>Checks the length of a string.</summary>
    public sealed class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        private readonly int lowerBound;
        private readonly int upperBound;

        /// <summary>Initializes a new instance of the <see cref="StringLengthValidatorAttribute"/> class.</summary>
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
        {
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
        }

        /// <inheritdoc />
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new StringLengthValidator(this.lowerBound, this.upperBound, this.Negated);
        }
    }

    /// <summary>Checks that a value is not null.</summary>
    public class NotNullValidator : Validator
    {
        private readonly bool negated;

        /// <summary>Initializes a new instance of the <see cref="NotNullValidator"/> class.</summary>
        public NotNullValidator(bool negated)
            : base("The value cannot be null.", null)
        {
            this.negated = negated;
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if ((objectToValidate == null) != this.negated)
            {
                this.LogValidationResult(validationResults, objectToValidate, currentTarget, key);
            }
        }
    }

    /// <summary>Checks that a value is not null.</summary>
    public sealed class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        /// <inheritdoc />
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullValidator(this.Negated);
        }
    }

    /// <summary>Validates each element of a collection as an object of the element type.</summary>
    public class ObjectCollectionValidator : Validator
    {
        private readonly Type elementType;

        /// <summary>Initializes a new instance of the <see cref="ObjectCollectionValidator"/> class.</summary>
        public ObjectCollectionValidator(Type elementType)
            : base("The object must be a collection.", null)
        {
            this.elementType = elementType;
        }

        /// <inheritdoc />
        public override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            IEnumerable elements = objectToValidate as IEnumerable;
            if (objectToValidate == null)
            {
                return;
            }

            if (elements == null)
            {
                this.LogValidationResult(validationResults, objectToValidate, currentTarget, key);
                return;
            }

            Validator elementValidator = ValidationFactory.CreateValidator(this.elementType);
            foreach (object element in elements)
            {
                if (element != null && this.elementType.IsInstanceOfType(element))
                {
                    elementValidator.DoValidate(element, element, null, validationResults);
                }
            }
        }
    }

    /// <summary>Validates each element of a collection as an object of the element type.</summary>
    public sealed class ObjectCollectionValidatorAttribute : ValueValidatorAttribute
    {
        private readonly Type elementType;

        /// <summary>Initializes a new instance of the <see cref="ObjectCollectionValidatorAttribute"/> class.</summary>
        public ObjectCollectionValidatorAttribute(Type elementType)
        {
            this.elementType = elementType;
        }

        /// <inheritdoc />
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new ObjectCollectionValidator(this.elementType);
        }
    }
}
