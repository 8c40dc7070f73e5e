/*
 * Abstract base that gives derived view objects the PropertyChanged event and a protected helper
 * to raise it. Both are virtual, so subclasses may replace either one.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// 可视对象
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class Observable : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性变化事件
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, so this check skips raising it in that case.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
