/*
 * Converts an integer service-type code to a Chinese display label for WPF bindings, and converts
 * the label back to its code. Codes 0, 1 and 2 each have their own label, every other integer
 * becomes the complaint label, and null becomes an empty string.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    #region ServiceTypeConverter
    [ValueConversion(typeof(int), typeof(string))]
    public class ServiceTypeConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string ret = "";
            if (value != null)
            {
                // Example: 7 takes the default branch and becomes "投诉". ConvertBack then returns
                // 3, so codes above 3 do not survive a round trip.
                switch (Convert.ToInt32(value))
                {
                    case 0:
                        ret = "帮助";
                        break;
                    case 1:
                        ret = "新部署";
                        break;
                    case 2:
                        ret = "升级";
                        break;
                    default:
                        ret = "投诉";
                        break;
                }
            }
            return ret;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null here. Null or unmatched text falls through the
            // switch, and ret keeps its initial 0.
            string svrValue = value as string;
            int ret = 0;
            switch (svrValue)
            {
                case "帮助":
                    ret = 0;
                    break;
                case "新部署":
                    ret = 1;
                    break;
                case "升级":
                    ret = 2;
                    break;
                case "投诉":
                    ret = 3;
                    break;
            }
            return ret;
        }
    }
    #endregion
}
