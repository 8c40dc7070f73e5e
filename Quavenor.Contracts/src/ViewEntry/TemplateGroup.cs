/*
 * Converts print switch values between their stored text and a bool.
 */
namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 打印设置开关值："1" 为开，其余为关
    /// </summary>
    public static class TemplateGroup
    {
        public static bool GetSwitchValue(string value)
        {
            // The match is exact and ordinal, so " 1" gives false, and a null value throws.
            return value.Equals("1");
        }

        public static string ParseSwitchValue(bool? value)
        {
            // Null and false both give "0".
            return value == true ? "1" : "0";
        }
    }
}
