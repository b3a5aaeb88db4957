/*
 * Holds a sample coordinate and two marker flags, reporting each change through OnPropertyChanged
 * from PropertyChangedBase. The coordinate is fixed at construction, and the markers can be set
 * only from code in the same assembly.
 */
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    public class SampleRowSelectorSample : PropertyChangedBase
    {
        private SampleCoordinate _sampleCoordinate;
        private bool _isDemandedMarker;
        private bool _isAdditionalMarker;

        #region Constructors

        /// <summary>
        /// The field is assigned directly, so no change notification is raised for the initial
        /// coordinate.
        /// </summary>
        public SampleRowSelectorSample(SampleCoordinate coordinate)
        {
            _sampleCoordinate = coordinate;
        }

        #endregion

        public bool IsDemandedMarker
        {
            get { return _isDemandedMarker; }
            internal set
            {
                // The early return raises OnPropertyChanged only when the value really changes, so
                // setting true twice gives one notification.
                if (_isDemandedMarker == value) return;
                _isDemandedMarker = value;
                OnPropertyChanged("IsDemandedMarker");
            }
        }

        public bool IsAdditionalMarker
        {
            get { return _isAdditionalMarker; }
            internal set
            {
                if (_isAdditionalMarker == value)
                    return;
                _isAdditionalMarker = value;
                OnPropertyChanged("IsAdditionalMarker");
            }
        }

        public SampleCoordinate SampleCoordinate
        {
            get { return _sampleCoordinate; }
            private set
            {
                if (_sampleCoordinate == value)
                    return;
                _sampleCoordinate = value;
                OnPropertyChanged("SampleCoordinate");
            }
        }
    }
}
