using System.Collections;
using System.Collections.Generic;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// One row of the <see cref="SampleRowSelectorPlate"/>: its samples and whether it can be and is selected.
    /// The view lists its samples, so the row enumerates them.
    /// </summary>
    public class SampleRowSelectorRow : PropertyChangedBase, IEnumerable<SampleRowSelectorSample>
    {
        #region Private Fields

        private readonly int _rowId;
        private readonly List<SampleRowSelectorSample> _samples;
        private bool _isRowSelected;
        private bool _isRowSelectable;
        private bool _isRowDragSelected;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRowSelectorRow"/> class.
        /// </summary>
        /// <param name="rowId">The index of the row on the plate.</param>
        public SampleRowSelectorRow(int rowId)
        {
            _rowId = rowId;
            _samples = new List<SampleRowSelectorSample>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the index of the row on the plate.
        /// </summary>
        public int RowId
        {
            get { return _rowId; }
        }

        /// <summary>
        /// Gets the samples of the row, one a column.
        /// </summary>
        public IList<SampleRowSelectorSample> Samples
        {
            get { return _samples; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the row is selected. Raises property changed when changed.
        /// </summary>
        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set
            {
                if (_isRowSelected == value)
                    return;
                _isRowSelected = value;
                OnPropertyChanged("IsRowSelected");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the row can be selected.
        /// </summary>
        public bool IsRowSelectable
        {
            get { return _isRowSelectable; }
            set
            {
                if (_isRowSelectable == value)
                    return;
                _isRowSelectable = value;
                OnPropertyChanged("IsRowSelectable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the row lies in the rubber band of a running drag selection.
        /// </summary>
        public bool IsRowDragSelected
        {
            get { return _isRowDragSelected; }
            set
            {
                if (_isRowDragSelected == value)
                    return;
                _isRowDragSelected = value;
                OnPropertyChanged("IsRowDragSelected");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether a sample of this row shows a demanded or an additional marker.
        /// </summary>
        /// <returns><c>true</c> if the row holds a marker sample; otherwise, <c>false</c>.</returns>
        public bool ContainsMarkerSample()
        {
            foreach (SampleRowSelectorSample sample in _samples)
            {
                if (sample.IsDemandedMarker || sample.IsAdditionalMarker)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the enumerator of the samples of the row.
        /// </summary>
        public IEnumerator<SampleRowSelectorSample> GetEnumerator()
        {
            return _samples.GetEnumerator();
        }

        /// <summary>
        /// From the iterator interface.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _samples.GetEnumerator();
        }

        #endregion
    }
}
