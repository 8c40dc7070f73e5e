using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// The category of a ShortCard.
    /// </summary>
    public class ShortCardCategory : CardCategory
    {
    }
}
