/*
 * Turns a nullable integer level into a Visibility: any nonzero level shows the element, while
 * null or 0 hides it. Hidden keeps the element's layout space. The conversion is one-way, so
 * ConvertBack always throws.
 */
using System;
using System.Text;

namespace EldeNia.UIL.Converter
{
    public class ServiceUrgentLevel:System.Windows.Data.IValueConverter
    {
        object System.Windows.Data.IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A boxed value of another type, such as long or string, becomes null here and is
            // hidden.
            int? levelvalue = value as int?;
            if (levelvalue == null)
            {
                return System.Windows.Visibility.Hidden;
            }
            // This line is reached only with a non-null value, so 2 or -1 gives Visible and 0
            // falls through to Hidden.
            if (levelvalue != 0 || levelvalue == null)
            {
                return System.Windows.Visibility.Visible;
            }
            
            return System.Windows.Visibility.Hidden;
        }

        object System.Windows.Data.IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
