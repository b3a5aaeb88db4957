using System.ComponentModel;

namespace Welrevia.Controls
{
    /// <summary>
    /// Draws the threshold of the electropherogram in a visual.
    /// </summary>
    public class ElectropherogramThresholdGraphDrawingVisual : ElectropherogramGraphDrawingVisual
    {
        #region Private Fields
        private SampleData sampleData;
        #endregion Private Fields

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramThresholdGraphDrawingVisual"/> class.
        /// </summary>
        /// <param name="newSampleData">Contains the threshold data of the curve.</param>
        /// <param name="electropherogramPrimitive">Contains the viewport, data-to-viewport transform, and the locator collection.</param>
        public ElectropherogramThresholdGraphDrawingVisual(SampleData newSampleData, IElectropherogramPrimitive electropherogramPrimitive)
            : base(electropherogramPrimitive)
        {
            this.sampleData = newSampleData;
            this.sampleData.PropertyChanged += new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            DataValues = this.sampleData.ThresholdPointValues;
        }
        #endregion Constructor(s)

        #region Public Methods
        /// <summary>
        /// Detaches the threshold data and unhooks events.
        /// </summary>
        public override void Detach()
        {
            this.sampleData.PropertyChanged -= new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            this.sampleData = null;
            DataValues = null;
            base.Detach();
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Notifies the <see cref="ElectropherogramThresholdGraphDrawingVisual"/> that the sample data has updated.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> to set the property.</param>
        private void SampleData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleData updatedSampleData = sender as SampleData;
            if (updatedSampleData != null && e.PropertyName == "ThresholdPointValues")
            {
                DataValues = updatedSampleData.ThresholdPointValues;
            }
        }
        #endregion Private Methods
    }
}
