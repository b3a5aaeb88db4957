using System;
using System.Windows;

namespace Welrevia.Controls
{
    /// <summary>
    /// A viewport boundary object represents the boundaries of an area in which x and y values can be located.
    /// </summary>
    public sealed class ViewportBoundary
    {

        /// <summary>Gets the <see cref="ViewportBoundary"/> instance which is based on 0,0,0,0.</summary>
        /// <value>The default boundary.</value>
        public static ViewportBoundary DefaultBoundary { get { return _DEFAULT_BOUNDARY; } }
        /// <summary>Gets the <see cref="ViewportBoundary"/> instance which is spans the entire range of numbers.</summary>
        /// <value>The default maximum boundary.</value>
        public static ViewportBoundary DefaultMaxBoundary { get { return _MAXIMUM_BOUNDARY; } }

        /// <summary>
        /// Crop compares against this by value, so every all-zero boundary is treated like this one
        /// there.
        /// </summary>
        private static ViewportBoundary _DEFAULT_BOUNDARY = new ViewportBoundary(0, 0, 0, 0);
        /// <summary>
        /// These extremes are finite, so this boundary is valid and contains every valid boundary.
        /// </summary>
        private static ViewportBoundary _MAXIMUM_BOUNDARY = new ViewportBoundary(double.MinValue, double.MaxValue, double.MinValue, double.MaxValue);

        private double _startX;
        private double _endX;
        private double _startY;
        private double _endY;

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewportBoundary"/> class to encapsulate a certain length and width in 2D space.
        /// </summary>
        /// <param name="startX">The x coordinate of the corner of the rectangle
        /// that is closer to the negative ends of the x axis.</param>
        /// <param name="endX">The x coordinate of the corner of the rectangle
        /// that is further to the negative ends of the x axis.</param>
        /// <param name="startY">The y coordinate of the corner of the rectangle
        /// that is closer to the negative ends of the y axis.</param>
        /// <param name="endY">The y coordinate of the corner of the rectangle
        /// that is further to the negative ends of the y axis.</param>
        public ViewportBoundary(double startX, double endX, double startY, double endY)
        {
            // No checks are made here. A start above its end, NaN or infinity is stored as given,
            // and only IsValid reports it. The argument order is start and end of X, then start
            // and end of Y, not position and size.
            StartX = startX;
            EndX = endX;
            StartY = startY;
            EndY = endY;
        }

        /// <summary>Gets the minimum value of this <see cref="ViewportBoundary"/>.</summary>
        /// <value>The minimum value of this boundary.</value>
        public double StartX
        {
            get { return this._startX; }
            private set { this._startX = value; }
        }
        /// <summary>Gets the maximum value of this <see cref="ViewportBoundary"/>.</summary>
        /// <value>The maximum value of this boundary.</value>
        public double EndX
        {
            get { return this._endX; }
            private set { this._endX = value; }
        }
        /// <summary>Gets the minimum value of this <see cref="ViewportBoundary"/>.</summary>
        /// <value>The minimum value of this boundary.</value>
        public double StartY
        {
            get { return this._startY; }
            private set { this._startY = value; }
        }
        /// <summary>Gets the maximum value of this <see cref="ViewportBoundary"/>.</summary>
        /// <value>The maximum value of this boundary.</value>
        public double EndY
        {
            get { return this._endY; }
            private set { this._endY = value; }
        }

        #region Methods

        #region Containment

        /// <summary>
        /// Determines whether the specified <see cref="ViewportBoundary"/> is contained by this instance.
        /// </summary>
        /// <param name="other">The specified <see cref="ViewportBoundary"/>.</param>
        /// <returns><c>true</c> if this instance contains the specified other; otherwise, <c>false</c>.</returns>
        public bool Contains(ViewportBoundary other)
        {
            // Edges are inclusive, so two equal boundaries contain each other.
            return this.StartX <= other.StartX && this.EndX >= other.EndX
                && this.StartY <= other.StartY && this.EndY >= other.EndY;
        }

        /// <summary>
        /// Determines whether the specified <see cref="ViewportBoundary"/>  is completely contained by this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if the specified <see cref="ViewportBoundary"/>  is completely contained by this instance; otherwise, <c>false</c>.</returns>
        public bool ContainsCompletely(ViewportBoundary other)
        {
            // Comparisons are strict, so a shared edge fails and no boundary completely contains
            // itself. X 0..10 does not completely contain X 0..5.
            return this.StartX < other.StartX && this.EndX > other.EndX
                && this.StartY < other.StartY && this.EndY > other.EndY;
        }

        /// <summary>
        /// Determines whether the X portion of the specified <see cref="ViewportBoundary"/> is completely contained by the X portion of this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if the specified <see cref="ViewportBoundary"/>  is completely contained by this instance; otherwise, <c>false</c>.</returns>
        public bool ContainsCompletelyX(ViewportBoundary other)
        {
            return this.StartX < other.StartX && this.EndX > other.EndX;
        }

        /// <summary>
        /// Determines whether the Y portion of the specified <see cref="ViewportBoundary"/>  is completely contained by the Y portion of this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns><c>true</c> if the specified <see cref="ViewportBoundary"/>  is completely contained by this instance; otherwise, <c>false</c>.</returns>
        public bool ContainsCompletelyY(ViewportBoundary other)
        {
            return this.StartY < other.StartY && this.EndY > other.EndY;
        }

        /// <summary>
        /// Determines whether whether this instance lays completely witin the two boundaries given.
        /// </summary>
        /// <param name="maximumBoundary">The maximum boundary.</param>
        /// <param name="minimumBoundary">The minimum boundary.</param>
        /// <returns>
        /// 	<c>true</c> if both the specified maximum and minimum boundaries contain this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWithinBoundaries(ViewportBoundary maximumBoundary, ViewportBoundary minimumBoundary)
        {
            // The maximum boundary comes first. All three tests are inclusive, so this instance
            // may equal either boundary.
            return (maximumBoundary.Contains(minimumBoundary) && maximumBoundary.Contains(this) && this.Contains(minimumBoundary));
        }

        /// <summary>
        /// Determines whether this instance is within the specified boundary
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>true</c> if this instance is within the specified boundary; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWithinBoundary(Point value)
        {
            // A point on the border counts as within. A NaN coordinate makes this false.
            return (value.X >= this.StartX &&
                value.X <= this.EndX &&
                value.Y >= this.StartY &&
                value.Y <= this.EndY);
        }

        /// <summary>
        /// Determines whether the specified value x is within boundary x.
        /// </summary>
        /// <param name="valueX">The value x.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value x is within boundary x; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWithinBoundaryX(double valueX)
        {
            return (valueX >= this.StartX &&
                valueX <= this.EndX);
        }

        /// <summary>
        /// Determines whether the specified value y is within boudary y.
        /// </summary>
        /// <param name="valueY">The value y.</param>
        /// <returns>
        /// 	<c>true</c> if the specified value y is within boudary y; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWithinBoundaryY(double valueY)
        {
            return (valueY >= this.StartY &&
                valueY <= this.EndY);
        }

        #endregion Containment

        /// <summary>
        /// Determines whether this instance of <see cref="ViewportBoundary"/> has valid values.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // NaN is tested first because every comparison with NaN is false, so the order checks
            // below would let it pass.
            if (double.IsNaN(StartX) || double.IsNaN(StartY) || double.IsNaN(EndX) || double.IsNaN(EndY)) return false;

            // MinValue and MaxValue are finite, so DefaultMaxBoundary still passes this check.
            if (double.IsInfinity(StartX) || double.IsInfinity(StartY) || double.IsInfinity(EndX) || double.IsInfinity(EndY)) return false;

            // A start equal to its end is valid here. IsValidAndHasArea is the check that rejects
            // that case.
            if (this.StartX > this.EndX) return false;
            if (this.StartY > this.EndY) return false;

            return true;
        }

        /// <summary>
        /// Determines whether this instance is valid and it has an area.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is valid and it has an area; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValidAndHasArea()
        {
            if (this.IsValid() == false) return false;
            // This is exact equality, so any nonzero difference between start and end counts as
            // area.
            if (this.StartX == this.EndX) return false;
            if (this.StartY == this.EndY) return false;

            return true;
        }

        /// <summary>
        /// Crops the specified working viewport boundary.
        /// </summary>
        /// <param name="workingViewportBoundary">The working viewport boundary.</param>
        /// <param name="cuttingBoundary">The cutting boundary.</param>
        /// <param name="croppedViewportBoundary">The cropped viewport boundary.</param>
        /// <returns><c>true</c> if crop could be applied, otherwise <c>false</c>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021", Justification = "JD: The out paramter is fine here.")]
        public static bool Crop(ViewportBoundary workingViewportBoundary, ViewportBoundary cuttingBoundary, out ViewportBoundary croppedViewportBoundary)
        {
            // The == here is the value equality defined below, so any boundary of four zeros is
            // refused, not only DefaultBoundary itself. The null tests must come first because
            // HasIntersectionWith and Contains read the other boundary's fields.
            if (workingViewportBoundary == null || workingViewportBoundary == ViewportBoundary.DefaultBoundary) { croppedViewportBoundary = null; return false; }
            if (cuttingBoundary == null || cuttingBoundary == ViewportBoundary.DefaultBoundary) { croppedViewportBoundary = null; return false; }
            // Touching edges count as an intersection, so the result can have zero width. Working
            // X 0..10 cut by X 10..20 gives X 10..10, which is valid but has no area.
            if (workingViewportBoundary.HasIntersectionWith(cuttingBoundary) == false) { croppedViewportBoundary = null; return false; }
            // When the working boundary already lies inside the cutting one, that same instance is
            // returned rather than a new one.
            if (cuttingBoundary.Contains(workingViewportBoundary)) { croppedViewportBoundary = workingViewportBoundary; return true; }

            // do the crop.
            double startX = Math.Max(cuttingBoundary.StartX, workingViewportBoundary.StartX);
            // Each axis keeps the larger start and the smaller end. Working X 0..10 cut by X 5..20
            // gives X 5..10.
            double endX = Math.Min(cuttingBoundary.EndX, workingViewportBoundary.EndX);

            double startY = Math.Max(cuttingBoundary.StartY, workingViewportBoundary.StartY);
            double endY = Math.Min(cuttingBoundary.EndY, workingViewportBoundary.EndY);

            croppedViewportBoundary = new ViewportBoundary(startX, endX, startY, endY);
            return true;
        }

        /// <summary>
        /// Determines whether the specified other boundary has an intersection with this boundary.
        /// </summary>
        /// <param name="otherBoundary">The other boundary.</param>
        /// <returns>
        /// 	<c>true</c> if the specified other boundary has an intersection with this boundary; otherwise, <c>false</c>.
        /// </returns>
        public bool HasIntersectionWith(ViewportBoundary otherBoundary)
        {
            // Touching at an edge or a corner counts as intersecting. A null argument throws here.
            if (otherBoundary.EndX < this.StartX) return false;
            if (otherBoundary.StartX > this.EndX) return false;
            if (otherBoundary.EndY < this.StartY) return false; ;
            if (otherBoundary.StartY > this.EndY) return false;

            return true;
        }

        #endregion Methods

        #region info
        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            ViewportBoundary other = obj as ViewportBoundary;
            // Casting to object compares references directly instead of going through the
            // overloaded operator.
            if ((object)other == null) return false;

            return Equals(other);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ViewportBoundary"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="ViewportBoundary"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="ViewportBoundary"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ViewportBoundary other)
        {
            if ((object)other == null) return false;

            // Doubles are compared exactly, so a boundary with a NaN field is never equal under
            // Equals to a copy of itself.
            return
                this.StartX == other.StartX && this.EndX == other.EndX &&
                this.StartY == other.StartY && this.EndY == other.EndY;
        }

        /// <summary>
        /// Implements the operator ==. Determines whether both specified <see cref="ViewportBoundary"/> objects are equal.
        /// </summary>
        /// <param name="a">The first <see cref="ViewportBoundary"/> object.</param>
        /// <param name="b">The second <see cref="ViewportBoundary"/> object.</param>
        /// <returns>
        /// 	<c>true</c> if both objects are equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(ViewportBoundary a, ViewportBoundary b)
        {
            // The reference test runs before Equals, so the same instance is equal to itself under
            // == even when a field is NaN.
            if (ReferenceEquals(a, b)) { return true; }
            if ((object)a == null || (object)b == null) return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=. Determines whether both specified <see cref="ViewportBoundary"/> objects are not equal.
        /// </summary>
        /// <param name="a">The first <see cref="ViewportBoundary"/> object.</param>
        /// <param name="b">The second <see cref="ViewportBoundary"/> object.</param>
        /// <returns>
        /// 	<c>true</c> if both objects are not equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(ViewportBoundary a, ViewportBoundary b)
        {
            return (!(a == b));
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Equal boundaries give equal hashes. Because XOR ignores order, (0,1,2,3) and
            // (1,0,3,2) collide.
            return StartX.GetHashCode() ^ EndX.GetHashCode() ^ StartY.GetHashCode() ^ EndY.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="ViewportBoundary"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="ViewportBoundary"/>.
        /// </returns>
        public string PrintValues()
        {
            return Welrevia.Utility.Internationalization.StringFormatter.Format(Resources.Strings.ViewportBoundary_PrintValues, StartX, EndX, StartY, EndY);
        }
        #endregion info
    }
}
