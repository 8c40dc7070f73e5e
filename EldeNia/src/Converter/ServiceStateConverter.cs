/*
 * Converts an integer service-state code to one of four display labels for WPF bindings, and
 * converts a label back to its code. A null value gives an empty string. The codes 0, 1 and 2 each
 * have their own label, and every other number maps to the last label. In the other direction, any
 * text that is not one of the four labels gives 0, so a round trip of 7 comes back as 3.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [System.Windows.Data.ValueConversion(typeof(int), typeof(string))]
    public class ServiceStateConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = "";
            if (value != null)
            {
                // Convert.ToInt32 also accepts numeric strings and other numeric types, and a
                // non-numeric string throws FormatException.
                switch (Convert.ToInt32(value))
                {
                    case 0:
                        result = "已确认，待指派";
                        break;
                    case 1:
                        result = "已指派，处理中";
                        break;
                    case 2:
                        result = "已完成，待评价";
                        break;
                    // This branch catches 3 and also any other number, such as -1 or 5, so all of
                    // them show the last label.
                    default:
                        result = "已评价";
                        break;
                }
            }
            return result;
        }

        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The "as" cast gives null for a non-string value, and null matches no case.
            string str = value as string;
            int result = 0;
            switch (str)
            {
                case "已确认，待指派":
                    result = 0;
                    break;
                case "已指派，处理中":
                    result = 1;
                    break;
                case "已完成，待评价":
                    result = 2;
                    break;
                case "已评价":
                    result = 3;
                    break;
            }
            return result;
        }
    }
}
