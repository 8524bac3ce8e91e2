using System;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Checkbox icon of a selectable row: checked when true, unchecked otherwise.
    /// </summary>
    public class BoolToCheckedOrUncheckedIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile(value is bool isChecked && isChecked ? "checked.png" : "unchecked.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
