/*
 * Converts an integer table state into a one-character label for WPF bindings, and converts a
 * label back into its integer. Convert turns 0 and any unknown number into an empty string, and
 * ConvertBack turns any unrecognised text, including that empty string, into 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [ValueConversion(typeof(int), typeof(string))]
    public class TableStateConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var v = "";
            // Unboxing requires the bound value to be a boxed int, so any other type, or null,
            // throws before the switch runs.
            switch ((int)value)
            {
                case 0:
                    v = "";
                    break;
                case 1:
                    v = "开";
                    break;
                case 2:
                    v = "备";
                    break;
                case 3:
                    v = "起";
                    break;
                case 4:
                    v = "订";
                    break;
                case 5:
                    v = "废";
                    break;
                case 6:
                // 6 and 7 share one label, so a 7 comes back from ConvertBack as 6.
                case 7:
                    v = "结";
                    break;
                default:
                    v = "";
                    break;
            }
            
            return v;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string becomes null here, matches no case and yields 0.
            var state = value as string;
            var v = 0;
            switch (state)
            {
                case "空":
                    v = 0;
                    break;
                case "开":
                    v = 1;
                    break;
                case "备":
                    v = 2;
                    break;
                case "起":
                    v = 3;
                    break;
                case "订":
                    v = 4;
                    break;
                case "废":
                    v = 5;
                    break;
                case "结":
                    v = 6;
                    break;
                default:
                    v = 0;
                    break;
            }

            return v;
        }
    }
}
