namespace Welrevia.CommonServices.Analysis
{
    using System.Collections.Generic;
    using Welrevia.Infrastructure.Interfaces.Analysis;
    using Welrevia.ObjectModel.Models.ResultData;

    /// <summary>
    /// Converts the raw detector counts of a sample into relative fluorescence units (RFU): each count times the
    /// calibration factor of the channel. The cartridge calibration data of the object model hold no factor per
    /// channel, so the counts are converted with the factor 1.
    /// </summary>
    public class RfuConversionService : IRfuConversionService
    {
        /// <summary>
        /// The calibration factor of a channel without a factor of its own.
        /// </summary>
        public const double DefaultCalibrationFactor = 1.0;

        /// <summary>
        /// Converts all raw data of the sample, replacing its RFU data.
        /// </summary>
        /// <param name="sample">The sample.</param>
        public void CalculateRfu(RunSample sample)
        {
            sample.RfuData = new RfuData();
            this.CalculateRfuIncrementalRawDataOnly(sample);
        }

        /// <summary>
        /// Converts the raw data of the sample that have arrived since the last conversion.
        /// </summary>
        /// <param name="sample">The sample.</param>
        public void CalculateRfuIncrementalRawDataOnly(RunSample sample)
        {
            if (sample.RfuData == null)
            {
                sample.RfuData = new RfuData();
            }

            List<double> rfu = sample.RfuData.RfuDataContent;
            List<int> raw = sample.RawData.RawDataValues;
            for (int index = rfu.Count; index < raw.Count; index++)
            {
                rfu.Add(this.CalculateRfuValue(raw[index], DefaultCalibrationFactor));
            }
        }

        /// <summary>
        /// Converts a raw count.
        /// </summary>
        /// <param name="value">The raw count.</param>
        /// <param name="calibrationFactor">The calibration factor of the channel.</param>
        /// <returns>The RFU value.</returns>
        public double CalculateRfuValue(int value, double calibrationFactor)
        {
            return value * calibrationFactor;
        }
    }
}
