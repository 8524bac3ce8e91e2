using System;
using System.Globalization;
using IXREMEX.Core.Enums.Call;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// An operator's channel icon shows while the channel is available or busy; a channel that is
    /// only "connection possible" is not offered in the list (selecting the operator then goes
    /// straight to the other channel).
    /// </summary>
    public class OperatorStatusEnumToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is OperatorStatusEnum status && status != OperatorStatusEnum.ConnectionPossible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
