using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// A material category with its child categories; IsAll marks the "all categories" entry of a list.
    /// </summary>
    [DataContract]
    [Serializable]
    public class MaterialCategory : BasMaterialCategory
    {
        [DataMember]
        public bool IsAll
        {
            get;
            set;
        }

        [DataMember]
        public IList<MaterialCategory> ChrildMaterialCategoryList
        {
            get;
            set;
        }
    }
}
