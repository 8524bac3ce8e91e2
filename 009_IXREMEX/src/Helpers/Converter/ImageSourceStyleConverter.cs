using System;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Turns an image key of the app's style (e.g. a policy's Logo) into the image the style put
    /// in the application resources under that key; no image for an unknown key.
    /// </summary>
    public class ImageSourceStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string key && !string.IsNullOrEmpty(key)
                && Application.Current != null && Application.Current.Resources.TryGetValue(key, out var image))
            {
                return image as ImageSource;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
