/*
 * Maps one log entry: who logged in, from which ip and client, when it happened, and the operation
 * type and action. Every member is a virtual auto-property with no logic, so derived classes can
 * override any of them.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 格式化个日志对象(数据映射)
    /// </summary>
    public class FormatedLog
    {
        public virtual int loginId {get;set;}

        public virtual string loginName { get; set; }
                
        public virtual string ip { get; set; }
                
        public virtual DateTime operationTime { get; set; }
                
        public virtual string operationClient { get; set; }
                
        public virtual string operationType { get; set; }
                
        public virtual string action { get; set; }
    }
}
