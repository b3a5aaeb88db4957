using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.ObjectModel.Models.InterfaceObjects
{
    #region AnalyzedPair

    /// <summary>
    /// This class is like an adapter between RunSample and SampleCoordinatesInResult.
    /// It holds a SampleCooridnatesInResult and a referenced RunSample.
    /// </summary>
    public class AnalyzedPair
    {
        #region members

        readonly SampleCoordinatesInResult coordinates;

        readonly RunSample sample;

        #endregion

        #region constructors

        /// <summary>
        /// Both references are stored as given, with no null check. The readonly fields mean a pair
        /// never changes which coordinates and sample it joins.
        /// </summary>
        public AnalyzedPair(SampleCoordinatesInResult coordinates, RunSample sample)
        {
            this.coordinates = coordinates;
            this.sample = sample;
        }

        #endregion

        #region properties

        public SampleCoordinatesInResult Coordinates
        {
            get { return this.coordinates; }
        }

        public RunSample Sample
        {
            get { return this.sample; }
        }

        #endregion
    }

    #endregion
}
