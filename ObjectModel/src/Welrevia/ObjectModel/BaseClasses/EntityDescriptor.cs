namespace Welrevia.ObjectModel.BaseClasses
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Describes a persisted entity by its logical keys (name, dates, type...), so that entities can be listed
    /// and filtered without being loaded.
    /// </summary>
    [Serializable]
    public class EntityDescriptor
    {
        private readonly List<DescriptorEntry> logicalKeys;

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityDescriptor"/> class.
        /// </summary>
        public EntityDescriptor()
        {
            this.logicalKeys = new List<DescriptorEntry>();
        }

        /// <summary>
        /// Gets the logical keys of the entity.
        /// </summary>
        public List<DescriptorEntry> LogicalKeys
        {
            get { return this.logicalKeys; }
        }

        /// <summary>
        /// Determines whether the descriptor holds an entry with the given key.
        /// </summary>
        /// <param name="descriptorKey">The key of the entry.</param>
        /// <returns><c>true</c> if an entry with the key exists; otherwise <c>false</c>.</returns>
        public bool DoesContainEntry(string descriptorKey)
        {
            return this.GetDescriptorEntry(descriptorKey) != null;
        }

        /// <summary>
        /// Gets the entry with the given key.
        /// </summary>
        /// <param name="descriptorKey">The key of the entry.</param>
        /// <returns>The first entry with the key, or null if there is none.</returns>
        public DescriptorEntry GetDescriptorEntry(string descriptorKey)
        {
            return this.logicalKeys.Find(entry => entry.DescriptorKey == descriptorKey);
        }
    }

    /// <summary>
    /// One key and value of an <see cref="EntityDescriptor"/>.
    /// </summary>
    [Serializable]
    public class DescriptorEntry
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string DescriptorKey { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string DescriptorValue { get; set; }
    }

    /// <summary>
    /// Holds an <see cref="EntityDescriptor"/> for the views that choose an entity by its descriptor.
    /// </summary>
    public class EntityDescriptorContainer
    {
        /// <summary>
        /// Gets or sets the held descriptor.
        /// </summary>
        public EntityDescriptor EntityDescriptor { get; set; }
    }

    /// <summary>
    /// Marks a property that <see cref="ModelBase.DeepEquals"/> does not compare.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DeepEqualsIgnoreAttribute : Attribute
    {
    }
}
