/*
 * Adds a one-letter hot key in parentheses to known payment method names for display, so "现金"
 * becomes "现金(X)". Any other name passes through unchanged, and null comes out as an empty string.
 * ConvertBack returns the value as it is, without removing the suffix.
 */
using System;
using System.Windows.Data;

namespace EldeNia.UIL.Converter
{
    [ValueConversion(typeof(string), typeof(string))]
    public class PaymentNameWithHotKeyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null becomes an empty string so that both the switch and the fallback in the catch
            // have a string to return.
            var m_Value = value==null?string.Empty: value.ToString();
            try
            {
                switch (m_Value)
                {
                    case "现金":
                        return FormatName(m_Value, "X");
                    case "银行卡":
                        return FormatName(m_Value, "Y");
                    case "会员卡":
                        return FormatName(m_Value, "H");
                    case "餐券":
                        return FormatName(m_Value, "C");
                    case "签单":
                        return FormatName(m_Value, "Q");
                    case "免单":
                        return FormatName(m_Value, "G");
                    default:
                        return m_Value;
                }
            }
            catch (Exception)
            {
                return m_Value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Builds the "name(key)" text that every matched case returns.
        /// </summary>
        string FormatName(string name, string key)
        {
            return string.Format("{0}({1})", name, key);
        }
    }
}
