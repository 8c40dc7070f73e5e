/*
 * Plain data shapes with public fields and no logic. MenuPage holds a sort position, a style, a
 * title and its food ids as a single string. FormatedDish holds one dish's fields, including
 * spellings, a time window, flags and a member price. Splitting foodIds and any price rules are
 * not handled here.
 */
using System.Xml.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化菜谱分页
    /// </summary>
    public class MenuPage
    {
        public int sortId;
        public int style;
        public string title;
        public string foodIds;
    }

    /// <summary>
    /// 格式化菜品
    /// </summary>
    public class FormatedDish
    {
        public int id;
        public string title;
        public int categoryId;
        public string description;
        public float price;
        public string image;
        public string unit;
        public string approach;
        public string shortSpelling;
        public string fullSpelling;
        public bool isComplexFood;
        public string startTime;
        public string endTime;
        public bool isHot;
        public bool isRecommend;
        public bool isNew;
        public string taste;
        public int weight;
        public string name1;
        public string name2;
        public string name3;
        public bool isCustomPrice;
        /// <summary>
        /// 菜品的会员价
        /// </summary>
        public float showedMemberPrice;
    }
}
