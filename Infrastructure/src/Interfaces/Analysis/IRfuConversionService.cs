using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    /// <summary>
    /// CalculateRfu and CalculateRfuIncrementalRawDataOnly return nothing and write their results
    /// into the passed RunSample. CalculateRfuValue converts one raw integer using the given
    /// calibration factor.
    /// </summary>
    public interface IRfuConversionService : IService
    {

        /// <summary>
        /// calculates RFU values for the rawData, baselineCorrected Data, otherwise if both are equal rfudata is ccopied to baselinerfudata
        /// </summary>
        void CalculateRfu(RunSample sample);
        
        /// <summary>
        /// calculates only rfurawdata out of passed runsample.rawdata; can be used, when importing incremented data
        /// </summary>
        void CalculateRfuIncrementalRawDataOnly(RunSample sample);

        /// <summary>
        /// calculates a single rfu value
        /// </summary>
        double CalculateRfuValue(int value, double calibrationFactor);
        }
}
