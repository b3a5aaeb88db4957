namespace Welrevia.Utility.BaseClasses
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Resources;

    /// <summary>
    /// Base of the comparers that sort the entries of a model's lists; generic and non-generic callers share
    /// one comparison.
    /// </summary>
    /// <typeparam name="T">The type of the compared entries.</typeparam>
    public abstract class BaseComparer<T> : IComparer<T>, IComparer
    {
        /// <summary>
        /// Compares two entries.
        /// </summary>
        /// <param name="x">The first entry.</param>
        /// <param name="y">The second entry.</param>
        /// <returns>Less than zero if x precedes y, zero if they are equal, greater than zero otherwise.</returns>
        public int Compare(T x, T y)
        {
            return this.CompareObjects(x, y);
        }

        /// <summary>
        /// Compares two objects, which must both be entries of type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="x">The first object.</param>
        /// <param name="y">The second object.</param>
        /// <returns>Less than zero if x precedes y, zero if they are equal, greater than zero otherwise.</returns>
        /// <exception cref="ArgumentException">An object is not of type <typeparamref name="T"/>.</exception>
        public int Compare(object x, object y)
        {
            if ((x != null && !(x is T)) || (y != null && !(y is T)))
            {
                throw new ArgumentException(StringFormatter.Format(Messages.BaseComparer_WrongType, typeof(T).FullName));
            }

            return this.CompareObjects((T)x, (T)y);
        }

        /// <summary>
        /// Compares two entries.
        /// </summary>
        /// <param name="x">The first entry.</param>
        /// <param name="y">The second entry.</param>
        /// <returns>Less than zero if x precedes y, zero if they are equal, greater than zero otherwise.</returns>
        protected abstract int CompareObjects(T x, T y);
    }
}
