namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides data for the data event of the run controller: the values of the channels at one moment.
    /// </summary>
    public class DataEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgument"/> class.
        /// </summary>
        /// <param name="electricCurrent">The electric current.</param>
        /// <param name="detectorCount">The detector counts of the channels.</param>
        /// <param name="rawData">The raw values of the channels.</param>
        public DataEventArgument(int electricCurrent, int[] detectorCount, int[] rawData)
        {
            this.ElectricCurrent = electricCurrent;
            this.DetectorCount = new List<int>(detectorCount);
            this.RawData = new List<int>(rawData);
        }

        /// <summary>
        /// Gets the electric current.
        /// </summary>
        public int ElectricCurrent { get; private set; }

        /// <summary>
        /// Gets the detector counts of the channels.
        /// </summary>
        public List<int> DetectorCount { get; private set; }

        /// <summary>
        /// Gets the raw values of the channels.
        /// </summary>
        public List<int> RawData { get; private set; }
    }
}
