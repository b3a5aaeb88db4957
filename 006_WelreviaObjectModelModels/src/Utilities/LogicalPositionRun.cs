using System;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The enumerator of logical position parameters in the Run Task.
    /// </summary>
    public enum LogicalPositionRun
    {

        /// <summary>
        /// Waterpark value: 0.
        /// </summary>
        Waterpark = 0,

        /// <summary>
        /// WaterInject value: 1.
        /// </summary>
        WaterInject = 1,

        /// <summary>
        /// Buffer value: 2.
        /// </summary>
        Buffer = 2,

        /// <summary>
        /// Marker1 value: 3.
        /// </summary>
        Marker1 = 3,

        /// <summary>
        /// Marker2 value: 4.
        /// </summary>
        Marker2 = 4,

        /// <summary>
        /// RowA value: 5.
        /// </summary>
        RowA = 5,

        /// <summary>
        /// RowB value: 6.
        /// </summary>
        RowB = 6,

        /// <summary>
        /// RowC value: 7.
        /// </summary>
        RowC = 7,

        /// <summary>
        /// RowD value: 8.
        /// </summary>
        RowD = 8,

        /// <summary>
        /// RowE value: 9.
        /// </summary>
        RowE = 9,

        /// <summary>
        /// RowF value: 10.
        /// </summary>
        RowF = 10,

        /// <summary>
        /// RowG value: 11.
        /// </summary>
        RowG = 11,

        /// <summary>
        /// RowH value: 12.
        /// </summary>
        RowH = 12
    }
}
