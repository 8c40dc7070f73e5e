/*
 * Turns a bound payment amount into a flag for one-way binding. It is true only when the value
 * converts to a decimal greater than zero, so zero, negative, null and non-numeric values all give
 * false.
 */
using System;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [ValueConversion(typeof(float), typeof(bool))]
    public class PaymentIsNotZeroConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = false;
            try
            {
                // Convert.ToDecimal returns 0 for null and throws for text such as "abc", so both
                // cases end as false.
                var itemvalue = System.Convert.ToDecimal(value);
                if (itemvalue > 0)
                {
                    returnValue = true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return returnValue;
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
