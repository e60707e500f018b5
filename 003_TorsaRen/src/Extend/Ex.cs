/*
 * Extension methods callable on any object: a plain cast, a default-value test and a ToString that
 * tolerates null.
 */
using System;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 对象的通用扩展
    /// </summary>
    public static class Ex
    {
        /// <summary>
        /// 强制类型转换
        /// </summary>
        public static T To<T>(this object value)
        {
            // A mismatched type throws InvalidCastException; casting null to a non-nullable value
            // type throws NullReferenceException.
            return (T)value;
        }

        /// <summary>
        /// 是否为空或类型的默认值
        /// </summary>
        public static bool IsDefault(this object value)
        {
            if (value == null) return true;
            Type t = value.GetType();
            // A value type is compared with a fresh default instance, so 0 or false give true; any
            // non-null reference gives false.
            return t.IsValueType && value.Equals(Activator.CreateInstance(t));
        }

        /// <summary>
        /// 转换为字符串，null 转为空串
        /// </summary>
        public static string ToStr(this object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
