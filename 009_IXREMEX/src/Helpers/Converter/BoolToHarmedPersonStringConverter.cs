using System;
using System.Globalization;
using Xamarin.Forms;

namespace IXREMEX.Helpers.Converter
{
    /// <summary>
    /// Kind of an injured party (HarmedUserModel.HarmedPerson): a natural person when true, a
    /// company (legal person) when false.
    /// </summary>
    public class BoolToHarmedPersonStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool physical && physical ? Properties.Resources.PhysicalPerson : Properties.Resources.LegalPerson;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
