/*
 * Describes a poster placed on a page: PageSite names the page and PageIndex the slot within it,
 * alongside an Id and a Name. It is a serializable data contract with plain stored properties.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary> 海报实体
    /// 
    /// </summary>
     [DataContract]
     [Serializable]
    public class Poster
    {
       private String pageSite;
       /// <summary> 展示页面所在的位置
       /// 
       /// </summary>
       [DataMember]
       public String PageSite
       {
           set { pageSite = value; }
           get { return pageSite; }
       }
       /// <summary>
       /// PageIndex is an int with no range check, so negative slots are accepted.
       /// </summary>
       private int pageIndex;
       /// <summary> 标志页面中的位置
       /// 
       /// </summary>
       [DataMember]
       public int PageIndex
       {
           set { pageIndex = value; }
           get { return pageIndex; }
       }
       private int id;
       [DataMember]
       public int Id
       {
           set { id = value; }
           get { return id; }
       }
       private String name;
       [DataMember]
       public String Name
       {
           set { name = value; }
           get { return name; }
       }
    }
}
