namespace Welrevia.ProcessUI.SampleInformation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using Welrevia.ObjectModel.Models.OrderData;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// A converter that takes in the following:
    /// SampleInfo selectedSampleInfo
    /// PhysicalSample currentSample
    /// List of SampleCoordinatesOnPlate selectedSampleCoordinates
    /// and tells whether the current sample is selected.
    /// </summary>
    public class IsSampleSelectedConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        ///  A converter that takes in the following:
        /// selectedSampleInfo
        /// currentSample
        /// selectedSampleCoordinates
        /// and returns whether the current physical sample is selected
        /// </summary>
        /// <param name="values">List: selectedSampleInfo (SampleInfo), currentSample (PhysicalSample) and selectedSampleCoordinates (list of SampleCoordinatesOnPlate)</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>True if the current sample is selected; otherwise false.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Design mode always yields false, so the casts below never run against whatever
            // values the designer supplies.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return false;

            // The values must hold at least three items in this order. A value of another type
            // throws InvalidCastException, and a null currentSample throws at the coordinate copy.
            SampleInfo selectedSampleInfo = (SampleInfo)values[0];
            PhysicalSample currentSample = (PhysicalSample)values[1];
            List<SampleCoordinatesOnPlate> selectedSampleCoordinates = (List<SampleCoordinatesOnPlate>)values[2];
            SampleCoordinatesOnPlate currentCoordinates = new SampleCoordinatesOnPlate() { Column = currentSample.ColumnId, Row = currentSample.RowId };

            // if the selectedSampleCoordinates is null or a single element, then the SampleInfo reference is what will be checked
            if (selectedSampleCoordinates == null || selectedSampleCoordinates.Count < 2)
            {
                // Here a single selected coordinate is ignored, and only the SampleInfo of the
                // current sample is compared.
                if (selectedSampleInfo == currentSample.SampleInfo)
                {
                    return true;
                }
            }
            // otherwise, at least two selected samples are contained, so the coordinats will be checked
            else
            {
                // Only Row and Column are matched, so a sample is selected when any selected
                // coordinate shares both.
                if (selectedSampleCoordinates.Find(coord => (coord.Row == currentCoordinates.Row && coord.Column == currentCoordinates.Column)) != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The selection state cannot be written back, so bindings using this converter must be
            // one-way.
            throw new NotImplementedException();
        }
        #endregion
    }
}
