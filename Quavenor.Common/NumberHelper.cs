using System;

namespace Quavenor.Common
{
    /// <summary>Rounds amounts half away from zero.</summary>
    public static class NumberHelper
    {
        public static decimal GetRound2(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static double GetRound2(double value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static decimal GetRound(this decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds through decimal, so that an amount such as 2.345f, held as 2.3449998, gives 2.35.
        /// </summary>
        public static float GetRound(this float value, int decimals)
        {
            return (float)Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
        }

        public static double GetRound(this double value, int decimals)
        {
            return (double)Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Whether an amount is zero to within a millionth.
        /// </summary>
        public static bool IsZero(double value)
        {
            return Math.Abs(value) < 0.000001;
        }

        /// <summary>
        /// The amount rounded to two decimals, without trailing zeros.
        /// </summary>
        public static string GetFormatedNumber(double value)
        {
            return GetRound2(value).ToString();
        }
    }
}
