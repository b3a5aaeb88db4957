/*
 * Gives names to the integer indices 0 to 14 that select a kind of timetable entry. The struct has
 * no instance fields, and its members are compile-time constants, which are copied into calling
 * code at build time, so a changed value takes effect only in code recompiled against it.
 */
namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Constants for accessing the HMC timetable entries of various types
    /// </summary>
    /// <remarks>
    /// Attention! These constants must match their C++ equivalents in PDFXcel-SDK/GlobalConstants.h
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes",
        Justification = "Overriding equal is here not necessary, because structures are only used for calling legacy functions  [RK].")]
    public struct TimetableAccess
    {
        /// <summary>
        /// Zero is also the default of any int, so an index that was never set reads as undefined.
        /// </summary>
        public const int IdxUndefined       = 0;
        public const int IdxWindowSize      = 1;
        public const int IdxPerc            = 2;
        public const int IdxThresholdPos    = 3;
        public const int IdxThresholdNeg    = 4;
        public const int IdxDistance        = 5;
        public const int IdxSuspend         = 6;
        public const int IdxIntersect       = 7;
        public const int IdxLeftSlope       = 8;
        public const int IdxRightSlope      = 9;
        public const int IdxShoulder        = 10;
        public const int IdxMinArea         = 11;
        public const int IdxSuspendStart    = 12;
        public const int IdxSuspendEnd      = 13;
        public const int IdxForceSingle     = 14;
    }
}
