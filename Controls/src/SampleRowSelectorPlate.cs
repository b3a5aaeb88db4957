using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.Utility.BaseClasses;
using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility.Collections;


namespace Welrevia.Controls
{
    /// <summary>
    /// Container for all <see cref="SampleRowSelectorRow"/> and <see cref="SampleRowSelectorSample"/> instances being used together with the view.
    /// Allows to iterate over all interactions.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "TK: The collection behaviour is not the premier focus of this object. Plate matches much better.")]
    internal class SampleRowSelectorPlate : PropertyChangedBase, IEnumerable<SampleRowSelectorSample>
    {
        #region Constants

        /// <summary>
        /// Number of rows, used in the entity. Should be fixed, as not generalized in the programming.
        /// </summary>
        internal const int NRROWS = 8;

        /// <summary>
        /// Number of columns, used in the entitiy. Should be fixed, as not generalized in the programming.
        /// </summary>
        internal const int NRCOLUMNS = 12;

        #endregion

        #region Private Fields

        private WelreviaObservableList<SampleRowSelectorRow> rows;

        private bool isEnabled;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRowSelectorPlate"/> class.
        /// </summary>
        public SampleRowSelectorPlate()
            : this(true)
        {
            LicenseManager.Validate(typeof(SampleRowSelectorPlate));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRowSelectorPlate"/> class.
        /// </summary>
        /// <param name="isEnabled">If <code>true</code>, the plate is enabled from the beginning.</param>
        public SampleRowSelectorPlate(bool isEnabled)
        {
            LicenseManager.Validate(typeof(SampleRowSelectorPlate));

            rows = new WelreviaObservableList<SampleRowSelectorRow>(new List<SampleRowSelectorRow>());

            // The default is "true" as the object was historically always enabled.
            this.isEnabled = true;

            this.isEnabled = isEnabled;

            Rows.Clear();
            Rows.AddRange(CreateRowList());

            RegisterEvents();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the <see cref="SampleRowSelectorRow"/> collection.
        /// </summary>
        /// <returns>Collection of all <see cref="SampleRowSelectorRow"/> instances.</returns>
        private WelreviaObservableList<SampleRowSelectorRow> CreateRowList()
        {
            WelreviaObservableList<SampleRowSelectorRow> rows = new WelreviaObservableList<SampleRowSelectorRow>(new List<SampleRowSelectorRow>());

            for (int rowIndex = 0; rowIndex < SampleRowSelectorPlate.NRROWS; rowIndex++)
            {
                SampleRowSelectorRow row = new SampleRowSelectorRow(rowIndex);

                for (int columnIndex = 0; columnIndex < SampleRowSelectorPlate.NRCOLUMNS; columnIndex++)
                {
                    SampleRowSelectorSample sample = new SampleRowSelectorSample(new SampleCoordinate(rowIndex, columnIndex));

                    row.Samples.Add(sample);
                }

                rows.Add(row);
            }

            return rows;
        }

        /// <summary>
        /// Event for the changed state of the the samples IsAdditionalMarker
        /// </summary>
        public event EventHandler IsAdditionalMarkerChanged;

        /// <summary>
        /// Event for the changed state of the the samples IsDemandedMarker
        /// </summary>
        public event EventHandler IsDemandedMarkerChanged;

        /// <summary>
        /// Event for the changed state of the the rows IsSelected property.
        /// </summary>
        public event EventHandler RowSelectionChanged;

        #endregion

        #region Properties

        /// <summary>
        /// If <code>true</code>, the plate is enabled for further interactions. Raises propertychanged event when changed.
        /// </summary>
        public bool IsPlateEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;

                    // Raise property change
                    OnPropertyChanged("IsPlateEnabled");
                }
            }
        }

        /// <summary>
        /// Container for all <see cref="SampleRowSelectorRow"/>.
        /// </summary>
        /// <value></value>
        /// <returns>Collection of all <see cref="SampleRowSelectorRow"/>.</returns>
        public WelreviaObservableList<SampleRowSelectorRow> Rows
        {
            get { return rows; }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Registers to events not caught by the enumerator.
        /// </summary>
        private void RegisterEvents()
        {
            // Register to all sample events
            foreach (SampleRowSelectorSample sample in this)
                sample.PropertyChanged += new PropertyChangedEventHandler(Sample_PropertyChanged);

            // Register to all row events
            foreach (SampleRowSelectorRow row in this.Rows)
                row.PropertyChanged += new PropertyChangedEventHandler(Row_PropertyChanged);
        }

        /// <summary>
        /// Unregisters from the events registered by <code>RegisterEvents</code>;
        /// </summary>
        private void UnregisterEvents()
        {
            foreach (SampleRowSelectorSample sample in this)
                sample.PropertyChanged -= new PropertyChangedEventHandler(Sample_PropertyChanged);

            foreach (SampleRowSelectorRow row in this.Rows)
                row.PropertyChanged -= new PropertyChangedEventHandler(Row_PropertyChanged);
        }

        /// <summary>
        /// Called when the [property of the sample changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Sample_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleRowSelectorSample sampleSender = sender as SampleRowSelectorSample;

            if (sampleSender != null)
            {
                if (e.PropertyName == "IsAdditionalMarker")
                {
                    if (IsAdditionalMarkerChanged == null)
                        return;

                    IsAdditionalMarkerChanged(sampleSender, EventArgs.Empty);
                }
                else if (e.PropertyName == "IsDemandedMarker")
                {
                    if (IsDemandedMarkerChanged != null)
                        IsDemandedMarkerChanged(sampleSender, EventArgs.Empty);

                }
            }
        }


        /// <summary>
        /// Called when the [property of the row changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Row_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleRowSelectorRow rowSender = sender as SampleRowSelectorRow;

            if (rowSender != null)
            {
                if (e.PropertyName == "IsRowSelected")
                {
                    if (RowSelectionChanged != null)
                        RowSelectionChanged(rowSender, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the sample that corresponds to the row and column of the passed sample coordinate.
        /// </summary>
        /// <param name="sampleCoordinate">The sample coordinate.</param>
        /// <returns></returns>
        public SampleRowSelectorSample GetSample(SampleCoordinate sampleCoordinate)
        {
            SampleRowSelectorSample sample = null;
            if (sampleCoordinate.Row >= 0 && sampleCoordinate.Row < Rows.Count)
            {
                SampleRowSelectorRow row = Rows[sampleCoordinate.Row];
                if (sampleCoordinate.Column >= 0 && sampleCoordinate.Column < row.Samples.Count)
                    sample = row.Samples[sampleCoordinate.Column];
            }
            return sample;
        }

        /// <summary>
        /// Gets the row based on the passed sample coordinate.
        /// </summary>
        /// <param name="sampleCoordinate">The sample coordinate.</param>
        /// <returns></returns>
        public SampleRowSelectorRow GetRow(SampleCoordinate sampleCoordinate)
        {
            SampleRowSelectorRow row = null;
            if (sampleCoordinate.Row >= 0 && sampleCoordinate.Row < Rows.Count)
                row = Rows[sampleCoordinate.Row];
            return row;
        }

        /// <summary>
        /// Gets the enumerator for <see cref="SampleRowSelectorSample"/>.
        /// </summary>
        public IEnumerator<SampleRowSelectorSample> GetEnumerator()
        {
            return new SampleRowSelectorSampleEnumerator(this);
        }

        /// <summary>
        /// From the iterator interface.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new SampleRowSelectorSampleEnumerator(this);
        }

        #endregion
    }
}
