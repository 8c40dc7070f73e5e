/*
 * Describes a print target and its page layout: margins, font size, line height, string-length
 * limits, an optional IP, a model, a label-printer flag and a page size. The constructor gives the
 * layout fields defaults. ToString returns Title, so a list of printers shows their titles.
 */
using System;
using System.Runtime.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    [DataContract]
    public class Printer
    {
        /// <summary>
        /// These defaults apply only through this constructor. DataContractSerializer does not run
        /// constructors, so members missing from the data stay null or 0 after deserialization.
        /// Width and Height get no default and start at 0.
        /// </summary>
        public Printer()
        {
            LeftPad = 10;
            TopPad = 10;
            FontSize = 10;
            LineHeight = 20;
            LineMaxStringLength = 20;
            MaxStringLength = 5000;
        }
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public String Title { get; set; }

        [DataMember]
        public bool? Disabled { get; set; }

        [DataMember]
        public float? LeftPad { get; set; }

        [DataMember]
        public float? TopPad { get; set; }

        [DataMember]
        public float? FontSize { get; set; }

        [DataMember]
        public float? LineHeight { get; set; }

        [DataMember]
        public int? MaxStringLength { get; set; }

        [DataMember]
        public int LineMaxStringLength { get; set; }

        [DataMember]
        public String Filter { get; set; }

        /// <summary> 简易点菜器ip
        /// 
        /// </summary>
        [DataMember]
        public String Ip { get; set; }

        [DataMember]
        public int? Model { get; set; }

        [DataMember]
        public bool IsLablePrinter { get; set; }

        /// <summary> 宽度
        /// 
        /// </summary>
         [DataMember]
        public int Width { get; set; }

        /// <summary> 高度
        /// 
        /// </summary>
         [DataMember]
        public int Height { get; set; }

        /// <summary>
        /// Returns null when Title is unset.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }
    }
}
