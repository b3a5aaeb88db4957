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
        LogicalPositionWaterpark = 0,

        /// <summary>
        /// WaterInject value: 1.
        /// </summary>
        LogicalPositionWaterinject = 1,

        /// <summary>
        /// Buffer value: 2.
        /// </summary>
        LogicalPositionBuffer = 2,

        /// <summary>
        /// Marker1 value: 3.
        /// </summary>
        LogicalPositionMarkerA = 3,

        /// <summary>
        /// Marker2 value: 4.
        /// </summary>
        LogicalPositionMarkerH = 4,

        /// <summary>
        /// RowA value: 5.
        /// </summary>
        LogicalPositionRowA = 5,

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
        LogicalPositionRowH = 12,

        /// <summary>
        /// The extra buffer.
        /// </summary>
        LogicalPositionBufferEx = 13,

        /// <summary>
        /// The capillary load position.
        /// </summary>
        LogicalPositionCapillaryLoad = 14,

        /// <summary>
        /// The capillary out position of the analysis.
        /// </summary>
        LogicalPositionCapillaryOut = 15,

        /// <summary>
        /// The capillary out position of the separation.
        /// </summary>
        LogicalPositionCapillarySeparation = 16,

        /// <summary>
        /// The height position.
        /// </summary>
        LogicalPositionHeight = 17
    }
}
