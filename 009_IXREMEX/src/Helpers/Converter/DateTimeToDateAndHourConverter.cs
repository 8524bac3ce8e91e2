/*
 * Formats a DateTime as day, month, year, hours and minutes on a 24-hour clock. Any other value,
 * null included, gives an empty string, and converting back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Shows a date with its time, e.g. "05/03/2020 17:45".
    /// </summary>
    public class DateTimeToDateAndHourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ToString(format) uses the thread's current culture, so '/' and ':' become that
            // culture's separators; the converter's culture argument is ignored.
            return value is DateTime date ? date.ToString("dd/MM/yyyy HH:mm") : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
