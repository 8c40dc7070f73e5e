using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// The cookbook downloaded from the cloud: its pages in order, each listing the dishes it
    /// shows. It is kept as MenuList\MenuList.xml through XmlSerializer.
    /// </summary>
    [DataContract]
    [Serializable]
    public class MenuList
    {
        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public int Version
        {
            get;
            set;
        }

        [DataMember]
        public List<BookPage> Pages
        {
            get;
            set;
        }

        /// <summary>
        /// One page of the cookbook. Style 1000 marks a poster page.
        /// </summary>
        [DataContract]
        [Serializable]
        public class BookPage
        {
            [DataMember]
            public string Name
            {
                get;
                set;
            }

            [DataMember]
            public int SortId
            {
                get;
                set;
            }

            [DataMember]
            public int Style
            {
                get;
                set;
            }

            [DataMember]
            public List<BookPageItem> Items
            {
                get;
                set;
            }

            /// <summary>
            /// One dish on a page; a negative DishId is the id of a poster.
            /// </summary>
            [DataContract]
            [Serializable]
            public class BookPageItem
            {
                [DataMember]
                public int DishId
                {
                    get;
                    set;
                }

                [DataMember]
                public int SortId
                {
                    get;
                    set;
                }
            }
        }
    }
}
