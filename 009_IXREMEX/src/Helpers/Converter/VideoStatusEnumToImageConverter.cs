using System;
using System.Globalization;
using IXREMEX.Core.Enums.Call;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Status icon of an operator's video channel: video.png when available, videobusy.png when busy.
    /// </summary>
    public class VideoStatusEnumToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile(value is OperatorStatusEnum status && status == OperatorStatusEnum.Busy ? "videobusy.png" : "video.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
