namespace Welrevia.ObjectModel.BaseClasses
{
    using System.Collections.Generic;

    /// <summary>
    /// Checks collections of a model for repeated entries.
    /// </summary>
    public static class CollectionValidator
    {
        /// <summary>
        /// Finds the entries that occur more than once.
        /// </summary>
        /// <typeparam name="T">The type of the entries.</typeparam>
        /// <param name="entries">The entries to check.</param>
        /// <returns>Each repeated entry with the number of its occurrences.</returns>
        public static IDictionary<T, int> AnalyzeUniquenessOfEntries<T>(IEnumerable<T> entries)
        {
            Dictionary<T, int> occurrences = new Dictionary<T, int>();
            foreach (T entry in entries)
            {
                int count;
                occurrences.TryGetValue(entry, out count);
                occurrences[entry] = count + 1;
            }

            Dictionary<T, int> duplicates = new Dictionary<T, int>();
            foreach (KeyValuePair<T, int> occurrence in occurrences)
            {
                if (occurrence.Value > 1)
                {
                    duplicates.Add(occurrence.Key, occurrence.Value);
                }
            }

            return duplicates;
        }
    }
}
