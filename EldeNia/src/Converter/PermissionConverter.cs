/*
 * Turns a nullable boolean binding value into WPF visibility: true shows the element, while false,
 * null or any non-boolean value collapses it. ConvertBack returns the incoming value unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class PermissionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // The as cast yields null for any value that is not a bool.
            bool? status = value as bool?;

            if (!status.HasValue)
            {
                return Visibility.Collapsed;
            }

            return status.Value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
