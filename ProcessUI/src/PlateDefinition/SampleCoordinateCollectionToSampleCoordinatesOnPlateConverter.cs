/*
 * Converts between one plate position and a one-element observable list of sample coordinates.
 * Convert turns the position's enum row and column into integers inside a new list, and
 * ConvertBack rebuilds a position from the first list item only.
 */
using Welrevia.ObjectModel.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Welrevia.Controls;
using Welrevia.Utility.Collections;

namespace Welrevia.ProcessUI.PlateDefinition
{
    [ValueConversion(typeof(SampleCoordinatesOnPlate), typeof(IWelreviaObservableCollection))]
    public class SampleCoordinateCollectionToSampleCoordinatesOnPlateConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var scop = value as SampleCoordinatesOnPlate;
            // Null or a value of another type gives an empty list, not null.
            if (scop == null)
                return new WelreviaObservableList<SampleCoordinate>(new List<SampleCoordinate>());

            // For example, a row whose enum value is 2 becomes the integer 2.
            var row = (int)scop.Row;
            var column = (int)scop.Column;
            var sc = new SampleCoordinate(row, column);
            var list = new List<SampleCoordinate>();
            list.Add(sc);
            return new WelreviaObservableList<SampleCoordinate>(list);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IWelreviaObservableCollection list = value as IWelreviaObservableCollection;
            // Null or any non-collection value converts back to null.
            if (list == null)
                return null;

            SampleCoordinatesOnPlate sampleCoordinatesOnPlate = null;
            RowId rowId;
            ColumnId columnId;
            
            // The break keeps only the first item; an empty list leaves the result null.
            foreach (SampleCoordinate sampleCoordinate in list)
            {
                // Integers with no defined enum member still convert without error.
                rowId = (RowId)Enum.ToObject(typeof(RowId), sampleCoordinate.Row);
                columnId = (ColumnId)Enum.ToObject(typeof(ColumnId), sampleCoordinate.Column);
                sampleCoordinatesOnPlate = new SampleCoordinatesOnPlate()
                {
                    Row = rowId,
                    Column = columnId
                };
                break;
            }

            return sampleCoordinatesOnPlate;
        }

        #endregion
    }
}
