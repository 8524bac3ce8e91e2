/*
 * Gives the localized resource text for Accepted or Declined. It gives an empty string for any
 * other state, for null and for any non-enum value, so those rows show no label.
 */
using System;
using System.Globalization;
using IXREMEX.Core.Enums;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Text of a permission request's state.
    /// </summary>
    public class RequestStateEnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The match is on the boxed value, so an int equal to an enum member's number does not
            // match and yields the empty string.
            switch (value)
            {
                case RequestStateEnum.Accepted:
                    return Properties.Resources.RequestStateAccepted;
                case RequestStateEnum.Declined:
                    return Properties.Resources.RequestStateDeclined;
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way only, so a TwoWay binding would throw when it writes back.
            throw new NotSupportedException();
        }
    }
}
