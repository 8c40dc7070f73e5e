/*
 * Extension helpers for copying objects: ToObject builds a new instance of another type and copies
 * matching property values across by reflection, while the two DeepClone overloads produce
 * independent copies by a binary serialization round trip through memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Quavenor.Contracts.ViewEntry
{
    public static class ConvertClass
    {
        public static T ToObject<T>(this object entity)
        where T : class
        {
            if (entity == null)
                return null;
            Type type = typeof(T);
            // T must have a public parameterless constructor, otherwise Activator throws.
            T result = Activator.CreateInstance(type) as T;
            if (result != null)
            {
                // Use Reflection to copy property values
                PropertyInfo[] targetPropertyInfo = type.GetProperties();

                PropertyInfo[] sourcePropertyInfo = entity.GetType().GetProperties();
                object val;
                foreach (var item in targetPropertyInfo)
                {
                    foreach (var source in sourcePropertyInfo)
                    {
                        // Names match after removing underscores, case-sensitively, so source
                        // Member_Id fills target MemberId, but memberid does not.
                        if (source.Name.Replace("_", "") == item.Name.Replace("_", ""))
                        {
                            val = source.GetValue(entity, null);
                            // Null source values are skipped, so the target keeps its default and
                            // the search goes on to other source properties.
                            if (val != null)
                            {
                                if (item.CanWrite)
                                {
                                    item.SetValue(result, val, null);
                                    // The break stops at the first written match; a read-only
                                    // target keeps scanning but is never written.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 对象的深拷贝
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">要克隆的对象</param>
        /// <returns>克隆后的对象</returns>
        public static T DeepClone<T>(this T obj)
        {
            // Every object in the graph must be marked serializable, else Serialize throws;
            // NonSerialized fields come back at their defaults.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // Serialize leaves the stream at its end, so it is rewound before Deserialize
                // reads from the start.
                ms.Position = 0;
                return (T)bf.Deserialize(ms);

            }
        }

        /// <summary>
        /// 对象的深拷贝
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="list">要克隆的对象</param>
        /// <returns>克隆后的对象</returns>
        public static IList<T> DeepClone<T>(this IList<T> list)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, list);
                ms.Position = 0;
                return (IList<T>)bf.Deserialize(ms);
            }
        }
    }
    
}
