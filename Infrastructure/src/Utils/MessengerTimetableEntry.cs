/*
 * Declares a plain value type of seven public 32-bit fields, an int tag followed by three float
 * values and three int values, meant to be copied bit for bit to native code. It has no methods,
 * so callers fill the fields directly and its only contract is its memory layout. With no
 * StructLayout attribute the C# default of sequential layout applies, so declaration order fixes
 * each field's offset.
 */
namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Elementary data type for communication between C# and C++/MFC code.
    /// </summary>
    /// <remarks>
    /// Do not change any names or order in the structure, because they are copied as-is 
    /// and have to comply with corresponding C++ structure that will receive the data.
    /// The structure cannot be public when it is only to be used in this library,
    /// because the C++/CLI interface code will then trigger a link error.
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
        Justification = "Declaring visible structure is necessary for exchanging data with C++ code [RK].")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes",
        Justification = "Overriding equal is here not necessary, because structures are only used for calling legacy functions  [RK].")]
    public struct MessengerTimetableEntry
    {
        /// <summary>
        /// Offset 0. Every field is 4 bytes wide and 4-byte aligned, so sequential layout adds no
        /// padding: the seven fields sit at offsets 0, 4, 8, 12, 16, 20 and 24, for 28 bytes in
        /// total.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public int Type;

        /// <summary>
        /// Offset 4, a 32-bit IEEE single. It is the first of three float fields whose int
        /// counterparts LongTime, LongStopTime and LongValue follow, so time, stop time and value
        /// each appear once in each number format.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public float FloatTime;

        /// <summary>
        /// Offset 8. Nothing in the struct ties this to FloatTime, so no order between start and
        /// stop is enforced here.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public float FloatStopTime;

        /// <summary>
        /// Offset 12, the last float field. Inserting a field before it would shift it and every
        /// later field by 4 bytes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public float FloatValue;

        /// <summary>
        /// Offset 16. A C# int is 32 bits on every platform, so despite the name this is not a
        /// 64-bit field.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public int LongTime;

        /// <summary>
        /// Offset 20. A default-constructed entry has this and every other field at zero.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
            Justification = "Suggestion Longstop does not make sense here [RK].")]
		public int LongStopTime;

        /// <summary>
        /// Offset 24, the final field. The struct ends here at 28 bytes, and appending a field
        /// would change that size.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
            Justification = "Type name is required here for identifying the corresponding C++ fields [RK].")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields",
            Justification = "Declaring visible instance fields is necessary for exchanging data with C++ code [RK].")]
        public int LongValue;
    }
}
