/*
 * Reports whether a bound sequence has any item by asking its enumerator for a first element. Null
 * or a non-enumerable value gives false.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// True when the list has at least one item.
    /// </summary>
    public class ListToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one step is taken, so a long list costs no more than a short one.
            return value is IEnumerable list && list.GetEnumerator().MoveNext();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
