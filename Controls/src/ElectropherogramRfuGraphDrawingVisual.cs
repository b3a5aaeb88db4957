using System.ComponentModel;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// The drawing visual for the RFU curve of the electropherogram.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramRfuGraphDrawingVisual : ElectropherogramGraphDrawingVisual, INotifyPropertyChanged
    {
        #region Private Fields
        private bool isActive;
        private SampleData sampleData;
        #endregion Private Fields

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramRfuGraphDrawingVisual"/> class.
        /// </summary>
        /// <param name="newSampleData">Contains the RFU data of the curve.</param>
        /// <param name="electropherogramPrimitive">Contains the viewport, data-to-viewport transform, and the locator collection.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "JDOE: This is intended here. The base method is abstract.")]
        public ElectropherogramRfuGraphDrawingVisual(SampleData newSampleData, IElectropherogramPrimitive electropherogramPrimitive)
            : base(electropherogramPrimitive)
        {
            License license = LicenseManager.Validate(typeof(ElectropherogramRfuGraphDrawingVisual), this);
            this.sampleData = newSampleData;
            this.sampleData.PropertyChanged += new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            this.SetDataValues(this.sampleData);
        }
        #endregion Constructor(s)

        #region Public Methods
        /// <summary>
        /// Detaches the sample data and unhooks events.
        /// </summary>
        public override void Detach()
        {
            this.sampleData.PropertyChanged -= new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            this.sampleData = null;
            this.SetDataValues(null);
            base.Detach();
        }
        #endregion Public Methods

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ElectropherogramRfuGraphDrawingVisual"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Notifies the <see cref="ElectropherogramRfuGraphDrawingVisual"/> that the sample data has updated.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> to set the property.</param>
        private void SampleData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleData updatedSampleData = sender as SampleData;
            if (updatedSampleData != null)
            {
                if (this.Electropherogram != null && this.Electropherogram.IsCChannelElectropherogram)
                {
                    if (e.PropertyName != "CChannelPointValues")
                    {
                        return;
                    }

                    this.SetDataValues(updatedSampleData);
                }
                else if (e.PropertyName == "RfuPointValues")
                {
                    this.SetDataValues(updatedSampleData);
                }
            }
        }

        /// <summary>
        /// Sets the data values.
        /// </summary>
        /// <param name="newSampleData">Contains the RFU values to plot.</param>
        protected virtual void SetDataValues(SampleData newSampleData)
        {
            if (newSampleData == null)
            {
                DataValues = null;
                return;
            }

            if (this.Electropherogram.IsCChannelElectropherogram)
            {
                DataValues = newSampleData.CChannelPointValues;
                return;
            }

            DataValues = newSampleData.RfuPointValues;
        }
        #endregion Private Methods
    }
}
