using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.Entry
{
    /// <summary>
    /// Both attributes apply. DataContractSerializer (WCF) sends only the [DataMember] properties,
    /// under their property names and, with no Order set, in alphabetical order, so renaming a
    /// property changes the wire contract. [Serializable] covers formatters that write the private
    /// fields below by their field names instead.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DishCategory
    {

        /// <summary>
        /// 是否为套餐,只用于设计方案的判断
        /// </summary>
        [DataMember]
        public bool IsPackage
        {
            get { return isPackage; }
            set { isPackage = value; }
        }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [DataMember]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the print sequence.
        /// </summary>
        /// <value>The print sequence.</value>
        [DataMember]
        public int PrintSequence
        {
            get { return printSequence; }
            set { printSequence = value; }
        }

        /// <summary>
        /// Gets or sets the name1.
        /// </summary>
        /// <value>The name1.</value>
        [DataMember]
        public string Name1
        {
            get { return name1; }
            set { name1 = value; }
        }

        /// <summary>
        /// Gets or sets the name2.
        /// </summary>
        /// <value>The name2.</value>
        [DataMember]
        public string Name2
        {
            get { return name2; }
            set { name2 = value; }
        }

        /// <summary>
        /// 显示的名称
        /// </summary>
        [DataMember]
        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }


        /// <summary>
        /// Gets or sets the category id.
        /// </summary>
        /// <value>The category id.</value>
        [DataMember]
        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        /// <summary>
        /// Gets or sets the search path.
        /// </summary>
        /// <value>The search path.</value>
        [DataMember]
        public string SearchPath
        {
            get { return searchPath; }
            set { searchPath = value; }
        }

        /// <summary>
        /// Gets or sets the score rate.
        /// </summary>
        /// <value>The score rate.</value>
        [DataMember]
        public double ScoreRate
        {
            // The score and discount rates are stored as given, with no range check, so negatives
            // and NaN pass through.
            get { return scoreRate; }
            set { scoreRate = value; }
        }

        /// <summary>
        /// Gets or sets the type of the count.
        /// </summary>
        /// <value>The type of the count.</value>
        [DataMember]
        public string CountType
        {
            get { return countType; }
            set { countType = value; }
        }

        /// <summary>
        /// Gets or sets the name3.
        /// </summary>
        /// <value>The name3.</value>
        [DataMember]
        public string Name3
        {
            get { return name3; }
            set { name3 = value; }
        }

        /// <summary>
        /// Gets or sets the discount rate.
        /// </summary>
        /// <value>The discount rate.</value>
        [DataMember]
        public double DiscountRate
        {
            get { return discountRate; }
            set { discountRate = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is score.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is score; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsScore
        {
            get { return isScore; }
            set { isScore = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is discount.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is discount; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsDiscount
        {
            get { return isDiscount; }
            set { isDiscount = value; }
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 是否为最低消费
        /// </summary>
        [DataMember]
        public bool IsMinimumConsumption
        {
            get { return isMinimumConsumption; }
            set { isMinimumConsumption = value; }
        }

        /// <summary>
        /// Nothing here assigns a list, so CategoryChildren is null unless one was set or received;
        /// check before iterating.
        /// </summary>
        [DataMember]
        public virtual IList<DishCategory> CategoryChildren
        {
            get { return categoryChildren; }
            set { categoryChildren = value; }
        }

        /// <summary>
        /// DataContractSerializer runs neither constructors nor field initializers. A member
        /// missing from the message therefore keeps its type default (0, false or null), and an
        /// initializer added here would not apply after deserializing.
        /// </summary>
        private bool isPackage;
        private string code;
        private string name;
        private int printSequence;
        private string name1;
        private string name2;
        private int categoryId;
        private string searchPath;
        private double scoreRate;
        private string countType;
        private string name3;
        private double discountRate;
        private bool isScore;
        private bool isDiscount;
        private int id;
        private bool isMinimumConsumption;
        private string title;
        private IList<DishCategory> categoryChildren;
    }
}
