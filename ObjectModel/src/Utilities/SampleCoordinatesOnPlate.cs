namespace Welrevia.ObjectModel.Models.Utilities
{
    using System;
    using System.Text;

    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Resources;

    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// Defines the coordinates on plate.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class SampleCoordinatesOnPlate : ModelBase, IComparable
    {
        #region Constants

        /// <summary>
        /// The separator.
        /// </summary>
        public const String Separator = "\t";

        #endregion Constants

        #region Members

        private RowId row;
        private ColumnId column;

        #endregion Members

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleCoordinatesOnPlate"/> class.
        /// </summary>
        public SampleCoordinatesOnPlate()
        {
        }

        /// <summary>
        /// Gets or sets the row.
        /// </summary>
        /// <value>The row.</value>
        public RowId Row
        {
            get
            {
                return this.row;
            }

            set
            {
                if (this.row != value)
                {
                    this.row = value;
                    OnPropertyChanged("Row");
                }
            }
        }

        /// <summary>
        /// Gets or sets the column.
        /// </summary>
        /// <value>The column.</value>
        public ColumnId Column
        {
            get
            {
                return this.column;
            }

            set
            {
                if (this.column != value)
                {
                    this.column = value;
                    OnPropertyChanged("Column");
                }
            }
        }

        /// <summary>
        /// Create a deep clone of this <see cref="SampleCoordinatesOnPlate"/> object.
        /// </summary>
        /// <returns>The <see cref="SampleCoordinatesOnPlate"/> object.</returns>
        public SampleCoordinatesOnPlate DeepClone()
        {
            return (SampleCoordinatesOnPlate)Clone();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder coordinatesToString = new StringBuilder();

            coordinatesToString.Append(this.row.ToString());
            coordinatesToString.Append(Separator);
            coordinatesToString.Append(this.column.ToString());

            return coordinatesToString.ToString();
        }

        /// <summary>
        /// Compares this instance with a specified <see cref="System.Object"/>.
        /// </summary>
        /// <param name="obj">An <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>A 32-bit signed integer that indicates whether this instance precedes,
        /// follows or appears in the same position in the sort order as the <paramref name="obj"/> parameter.
        /// Less than zero — This instance precedes <paramref name="obj"/> in the sort order.
        /// Zero — This instance is equal to <paramref name="obj"/>.
        /// Greater than zero — This instance follows <paramref name="obj"/> in the sort order.</returns>
        /// <exception cref="System.ArgumentException"><paramref name="obj"/> is not a SampleCoordinatesOnPlate.
        /// </exception>
        /// <remarks>
        /// <para>Sorting according to <b>rows</b> in slab.</para>
        /// </remarks>
        public int CompareTo(object obj)
        {
            SampleCoordinatesOnPlate position = obj as SampleCoordinatesOnPlate;

            if (position == null)
            {
                throw new ArgumentException(Messages.ObjectNotSampleCoordinatesOnPlate);
            }

            // Equals check
            if (this.Column == position.Column && this.Row == position.Row)
            {
                return 0;
            }

            // Only for comparsions correct nested statement
            if (this.Row != position.Row)
            {
                return this.Row < position.Row ? -1 : 1;
            }

            return this.Column < position.Column ? -1 : 1;
        }

        /// <summary>
        /// Compares two specified SampleCoordinatesOnPlate objects and returns a value
        /// that indicates whether the first is equal to the second.
        /// </summary>
        /// <param name="a">The first SampleCoordinatesOnPlate.</param>
        /// <param name="b">The second SampleCoordinatesOnPlate</param>
        /// <returns><see langword="true"/> if <paramref name="a"/> and <paramref name="b"/> are equal, otherwise
        /// <see langword="false"/>.</returns>
        public static bool operator ==(SampleCoordinatesOnPlate a, SampleCoordinatesOnPlate b)
        {
            // If both are the same instance or both are null, return value is true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null,but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return (a.Row == b.Row) && (a.Column == b.Column);
        }

        /// <summary>
        /// Compares two specified SampleCoordinatesOnPlate objects and returns a value
        /// that indicates whether the first is unequal to the second.
        /// </summary>
        /// <param name="a">The first SampleCoordinatesOnPlate.</param>
        /// <param name="b">The second SampleCoordinatesOnPlate</param>
        /// <returns><see langword="true"/> if <paramref name="a"/> and <paramref name="b"/> are unequal, otherwise
        /// <see langword="false"/>.</returns>
        public static bool operator !=(SampleCoordinatesOnPlate a, SampleCoordinatesOnPlate b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Compares two specified SampleCoordinatesOnPlate objects and returns a value
        /// that indicates whether the first is equal to the second.
        /// </summary>
        /// <param name="obj">The second SampleCoordinatesOnPlate.</param>
        /// <returns><see langword="true"/> if the values of the two objects are equal,
        /// otherwise <see langword="false"/></returns>
        public override bool Equals(object obj)
        {
            SampleCoordinatesOnPlate b = obj as SampleCoordinatesOnPlate;
            if (ReferenceEquals(b, null))
            {
                return false;
            }

            return this.CompareTo(b) == 0;
        }

        /// <summary>
        /// Compares two specified SampleCoordinatesOnPlate objects and returns a value
        /// that indicates whether the first SampleCoordinates is below the second.
        /// </summary>
        /// <param name="a">The first SampleCoordinatesOnPlate.</param>
        /// <param name="b">The second SampleCoordinatesOnPlate.</param>
        /// <returns><see langword="true"/> if <paramref name="a"/> is below <paramref name="b"/> and <see langword="false"/> otherwise.</returns>
        /// <exception cref="ArgumentException"><paramref name="a"/> is not a SampleCoordinatesOnPlate.</exception>
        public static bool operator <(SampleCoordinatesOnPlate a, SampleCoordinatesOnPlate b)
        {
            if (ReferenceEquals(a, null))
            {
                throw new ArgumentException(Messages.ObjectNotSampleCoordinatesOnPlate);
            }

            return a.CompareTo(b) < 0;
        }

        /// <summary>
        /// Compares two specified SampleCoordinatesOnPlate objects and returns a value
        /// that indicates whether the first SampleCoordinates exceeds the second.
        /// </summary>
        /// <param name="a">The first SampleCoordinatesOnPlate.</param>
        /// <param name="b">The second SampleCoordinatesOnPlate.</param>
        /// <returns><see langword="true"/> if <paramref name="a"/> exceeds <paramref name="b"/> and <see langword="false"/> otherwise.</returns>
        /// <exception cref="ArgumentException"><paramref name="a"/> is not a SampleCoordinatesOnPlate.</exception>
        public static bool operator >(SampleCoordinatesOnPlate a, SampleCoordinatesOnPlate b)
        {
            if (ReferenceEquals(a, null))
            {
                throw new ArgumentException(Messages.ObjectNotSampleCoordinatesOnPlate);
            }

            return a.CompareTo(b) > 0;
        }

        /// <summary>
        /// Returns the hash code for the SampleCoordinatesOnPlate.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            int tmp = (int)Column << 8;
            return tmp ^= (int)Row;
        }
    }
}
