/*
 * Picks a colour for a request state from the application resource dictionary by key: PrimaryColor
 * for Accepted, RedColor for Declined, and Gray4 for any other state or value. AppColor falls back
 * to Color.Default when there is no application, the key is missing or the entry is not a Color,
 * so a missing style entry does not throw.
 */
using System;
using System.Globalization;
using IXREMEX.Core.Enums;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Colour of a permission request's state: the app's primary colour when accepted, its red
    /// when declined, its text grey otherwise.
    /// </summary>
    public class RequestStateEnumToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value arrives boxed. Null and values of other types match neither case and fall
            // through to default.
            switch (value)
            {
                case RequestStateEnum.Accepted:
                    return AppColor("PrimaryColor");
                case RequestStateEnum.Declined:
                    return AppColor("RedColor");
                default:
                    return AppColor("Gray4");
            }
        }

        private static Color AppColor(string key)
        {
            // The key is looked up again on each call, so a style that replaces these entries
            // affects the next conversion.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var color) && color is Color c
                ? c
                : Color.Default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
