using System.Text.RegularExpressions;

namespace Quavenor.Common
{
    /// <summary>
    /// Checks of what a member types in.
    /// </summary>
    public static class TextFormatHelper
    {
        /// <summary>
        /// A mobile number (11 digits from 13 to 19) or a fixed line (7 or 8 digits, with an area
        /// code of 3 or 4 digits starting with 0 in front, a hyphen between them or not).
        /// </summary>
        public static bool IsPhoneText(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^(1[3-9]\d{9}|(0\d{2,3}-?)?\d{7,8})$");
        }

        /// <summary>
        /// name@domain.tld, without spaces.
        /// </summary>
        public static bool IsMailText(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
