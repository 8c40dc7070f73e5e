using System;

namespace Quavenor.Contracts
{
    /// <summary>
    /// Lets callers write EnumX.Y.GetDescription() for the label that QuavenorEnums.GetDescription
    /// gives.
    /// </summary>
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            return QuavenorEnums.GetDescription(value);
        }
    }
}
