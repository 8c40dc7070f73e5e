using System;

namespace Quavenor.Common
{
    /// <summary>Rounds amounts to two decimals, half away from zero.</summary>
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
    }
}
