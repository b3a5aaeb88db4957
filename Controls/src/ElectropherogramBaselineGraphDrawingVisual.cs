using System.ComponentModel;
using Welrevia.Utility.BaseClasses;

namespace Welrevia.Controls
{
    /// <summary>
    /// Draws the baseline of the electropherogram in a visual.
    /// </summary>
    [LicenseProvider(typeof(Controls_License))]
    public class ElectropherogramBaselineGraphDrawingVisual : ElectropherogramGraphDrawingVisual, INotifyPropertyChanged
    {
        #region Private Fields
        private SampleData sampleData;
        #endregion Private Fields

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectropherogramBaselineGraphDrawingVisual"/> class.
        /// </summary>
        /// <param name="newSampleData">Contains the baseline data of the curve.</param>
        /// <param name="electropherogramPrimitive">Contains the viewport, data-to-viewport transform, and the locator collection.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "JDOE: This is intended here. The base method is abstract.")]
        public ElectropherogramBaselineGraphDrawingVisual(SampleData newSampleData, IElectropherogramPrimitive electropherogramPrimitive)
            : base(electropherogramPrimitive)
        {
            License license = LicenseManager.Validate(typeof(ElectropherogramBaselineGraphDrawingVisual), this);
            this.sampleData = newSampleData;
            this.sampleData.PropertyChanged += new PropertyChangedEventHandler(this.SampleData_PropertyChanged);
            DataValues = this.sampleData.BaselinePointValues;
        }
        #endregion Constructor(s)

        #region Public Methods
        /// <summary>
        /// Detaches the baseline data and unhooks events.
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
        /// Notifies the <see cref="ElectropherogramBaselineGraphDrawingVisual"/> that the sample data has updated.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> to set the property.</param>
        private void SampleData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SampleData updatedSampleData = sender as SampleData;
            if (updatedSampleData != null)
            {
               if (e.PropertyName == "BaselinePointValues")
                {
                    DataValues = updatedSampleData.BaselinePointValues;
                }
            }
        }
        #endregion Private Methods
    }
}
