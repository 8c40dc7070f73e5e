using System;
using System.Runtime.Serialization;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A warehouse of the branch.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Warehouse : BasWarehouse
    {
    }
}
