/*
 * Maps an integer table/card state code to a one-character label for WPF data binding, and maps
 * labels back to codes. Code 0 and any code outside 1–6 display as empty text.
 */
using Quavenor.Common;
using Quavenor.Contracts.Entry;
using Quavenor.Contracts.ViewEntry;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [ValueConversion(typeof(int), typeof(string))]
    public class CardStateConverter : IValueConverter
    {
        #region IValueConverter Members

        //房台状态转换
        object IValueConverter.Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            string result = "";
            // The unboxing cast needs a boxed int, so a value of any other type, including null,
            // throws before the switch runs.
            switch ((int)value)
            {
                case 0: result = ""; break;
                case 1: result = "开"; break;
                case 2: result = "备"; break;
                case 3: result = "起"; break;
                case 4: result = "订"; break; 
                case 5: result = "废"; break;
                case 6: result = "结"; break;
                default: result = ""; break;
            }
            return result;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null through as, which falls to default and yields 0, as
            // does any text not listed.
            string item = value as string;
            int result = 0;
            switch (item)
            {
                // Only "空" is listed for 0, yet Convert shows 0 as empty text; that empty string
                // reaches default, which also gives 0.
                case "空": result = 0; break;
                case "开": result = 1; break;
                case "备": result = 2; break;
                case "起": result = 3; break;
                case "订": result = 4; break;
                case "废": result = 5; break;
                case "结": result = 6; break;
                default: result = 0; break;
            }
            return result;
        }

        #endregion
    }    
}
