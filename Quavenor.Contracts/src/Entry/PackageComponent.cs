/*
 * Carries one component package record through serialization. Each value sits in a private field
 * behind a pass-through property marked [DataMember], so DataContractSerializer reads and writes
 * the properties, while [Serializable] lets field-based serializers copy the fields directly. No
 * setter checks or changes its value.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    //组件包信息
    [Serializable]
    [DataContract]
    public class PackageComponent
    {
        private int maxNumber;
        private string code;
        private string name;
        private string pinyin;
        /// <summary>
        /// Holds DateTime.MinValue until assigned, and the setter keeps whatever Kind the caller's
        /// value has.
        /// </summary>
        private DateTime createTime;
        private int packageId;
        private bool isCustom;
        private int id;

        //最大长度
        [DataMember]
        public int MaxNumber
        {
            get { return maxNumber; }
            set { maxNumber = value; }
        }
        //代码
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        //包名
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        //拼音序列
        [DataMember]
        public string Pinyin
        {
            get { return pinyin; }
            set { pinyin = value; }
        }
        //创建时间
        [DataMember]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// PackageId and Id are independent values, and nothing in this class links one to the
        /// other.
        /// </summary>
        [DataMember]
        public int PackageId
        {
            get { return packageId; }
            set { packageId = value; }
        }
        [DataMember]
        public bool IsCustom
        {
            get { return isCustom; }
            set { isCustom = value; }
        }
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
