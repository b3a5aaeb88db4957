using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Welrevia.Controls;
/// <summary>
/// SampleData to IEnumerable Convert class.
/// </summary>
[ValueConversion(typeof(SampleData), typeof(IEnumerable))]
public class SampleDataToSampleDataListConverter : IValueConverter
{
    /// <summary>
    /// Convert SampleData to IEnumerable.
    /// </summary>
    /// <param name="value"></param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        //Converter SampleData to ObservableCollection
        var sample = value as SampleData;
        var collection = new ObservableCollection<SampleData>();
        if (sample is not null)
        {
            collection.Add(sample);
        }
        return collection;
    }

    /// <summary>
    /// Convert Enumerable to SampleData.
    /// Returns the first item of the collection.
    /// </summary>
    /// <param name="value"></param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var collection = value as IEnumerable;
        SampleData? sample = null;
        if (collection is not null)
        {
            foreach (SampleData item in collection)
            {
                sample = item;
                break;
            }
        }
        return sample;
    }
}
