using System;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Shows a file's name, or a "no file yet" text while the name is empty.
    /// </summary>
    public class EmptyStringToFileNameStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? Properties.Resources.NoFileSelected : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
