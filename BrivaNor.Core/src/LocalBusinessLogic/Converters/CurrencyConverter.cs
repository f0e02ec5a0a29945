/*
 * Formats a bound double as British pounds with two decimals, for example 3.5 becomes £3.50,
 * whatever culture is passed in. The value must be a boxed double or the cast throws, and
 * converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace RepeatsApp.LocalBusinessLogic.Converters
{
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((double) value).ToString("C2",
                CultureInfo.CreateSpecificCulture("en-GB"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
