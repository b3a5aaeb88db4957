/*
 * Holds an immutable row and column pair with value equality. Equals, the hash and the operators
 * all compare Row and Column, and the == operator also handles null on either side.
 */
using System.ComponentModel;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public class SampleCoordinate
    {
        private int m_Row = -1;
        private int m_Column = -1;

        public SampleCoordinate(int row, int column)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(SampleCoordinate));
            this.m_Row = row;
            this.m_Column = column;
        }

        public int Row
        {
            get
            {
                return this.m_Row;
            }
        }

        public int Column
        {
            get
            {
                return this.m_Column;
            }
        }

        /// <summary>
        /// Objects are equal only when their runtime types match exactly, so a subclass instance
        /// never equals a base instance with the same coordinates.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            SampleCoordinate other = (SampleCoordinate)obj;
            if (this.Row == other.Row)
                return this.Column == other.Column;
            return false;
        }

        /// <summary>
        /// Shift binds tighter than XOR, so this is (Column &lt;&lt; 8) ^ Row; column 3 and row 5
        /// give 768 ^ 5 = 773. Equal coordinates always give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Column << 8 ^ this.Row;
        }

        /// <summary>
        /// The same reference, including both null, is equal; a single null is not; otherwise row
        /// and column decide. Unlike Equals, it does not compare runtime types.
        /// </summary>
        public static bool operator ==(SampleCoordinate first, SampleCoordinate second)
        {
            if (object.ReferenceEquals(first, second))
                return true;
            if (object.ReferenceEquals(first, null) || object.ReferenceEquals(second, null))
                return false;
            if (first.Row == second.Row)
                return first.Column == second.Column;
            return false;
        }

        public static bool operator !=(SampleCoordinate first, SampleCoordinate second)
        {
            return !(first == second);
        }
    }
}
