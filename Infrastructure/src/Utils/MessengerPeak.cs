/*
 * Holds one peak's positions, magnitudes, times and derived values as a plain value type for
 * exchange with native code. Sequential layout with Pack = 1 keeps the fields in declared order
 * with no padding. The layout is three ints, then three floats, then ten doubles, 104 bytes in
 * all. Reordering, adding, removing or retyping any field changes the byte layout the native side
 * reads.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Fields are public because the struct is passed as a raw block of data. Value equality is
    /// left to the default ValueType behaviour.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible structure is necessary for exchanging data with C++ code [JD].")]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Overriding equal is here not necessary, because structures are only used for calling legacy functions  [JD].")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MessengerPeak
    {
        /// <summary>
        /// The three int fields occupy byte offsets 0, 4 and 8.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public int X;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public int LeftX;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public int RightX;
        /// <summary>
        /// Three floats follow at offsets 12, 16 and 20. Widening one to double would shift every
        /// later offset by 4.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public float Height;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public float Area;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public float NormArea;

        /// <summary>
        /// The doubles start at offset 24: Time at 24, Reltime at 32, StartTime at 40 and StopTime
        /// at 48.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Time;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Reltime;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double StartTime;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double StopTime;
        /// <summary>
        /// The attribute above the blank line still applies to HeightPercent, which sits at offset
        /// 56. NormAreaPercent follows at 64.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]

        public double HeightPercent;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double NormAreaPercent;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Resolution;
        /// <summary>
        /// Resolution is at 72, Size at 80, Concentration at 88 and Ratio at 96, so the struct ends
        /// at 104 bytes.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Size;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Concentration;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [JD].")]
        public double Ratio;
    }
}
