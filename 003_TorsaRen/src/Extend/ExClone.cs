using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 拷贝类
    /// </summary>
    public class ExClone
    {
        /// <summary>
        /// 转换器列表
        /// </summary>
        private IList<ClassConverter> ConverterBuf =
            new List<ClassConverter>();

        public ExClone()
        {
        }

        /// <summary>
        /// 属性对照类
        /// </summary>
        private class PropertyMap
        {
            public PropertyInfo PropertyS;
            public PropertyInfo PropertyT;

            public PropertyMap()
            {
            }
        }

        /// <summary>
        /// 类型转换器
        /// </summary>
        private class ClassConverter
        {
            /// <summary>
            /// 源数据类型
            /// </summary>
            public Type TypeS { get; set; }
            /// <summary>
            /// 目标数据类型
            /// </summary>
            public Type TypeT { get; set; }
            /// <summary>
            /// Only properties with the same name and the exact same type on both sides are mapped.
            /// </summary>
            public IList<PropertyMap> PropertyMaps =
                new List<PropertyMap>();
        }

        /// <summary>
        /// 获取类型转换器
        /// </summary>
        /// <param name="typeS">源数据类型</param>
        /// <param name="typeT">目标数据类型</param>
        /// <returns></returns>
        private ClassConverter GetConverter(Type typeS, Type typeT)
        {
            // Value types and other non-class types get no converter, so copy does nothing and
            // compare returns false.
            if (!typeS.IsClass || !typeT.IsClass)
                return null;
            foreach (ClassConverter conv in this.ConverterBuf)
            {
                if (conv.TypeS == typeS && conv.TypeT == typeT)
                    return conv;
            }

            ClassConverter rtv = new ClassConverter();
            rtv.TypeS = typeS;
            rtv.TypeT = typeT;
            foreach (PropertyInfo pi in 
                typeS.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Indexers need index arguments, so they are not mapped. GetProperty by name alone
                // throws AmbiguousMatchException if the target type has an ambiguous match for
                // that name, such as overloaded indexers.
                if (pi.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo piT = typeT.GetProperty(pi.Name);
                if (piT == null)
                    continue;
                if (pi.PropertyType == piT.PropertyType)
                {
                    PropertyMap pm = new PropertyMap();
                    pm.PropertyS = pi;
                    pm.PropertyT = piT;
                    rtv.PropertyMaps.Add(pm);
                }
            }
            // Converters are cached per type pair in a plain list, so lookups are linear and the
            // class is not thread-safe.
            ConverterBuf.Add(rtv);
            return rtv;
        }

        /// <summary>
        /// 数据拷贝，名字和类型相同的属性，名字相同类型不同的属性不拷贝
        /// </summary>
        /// <param name="s">拷贝源</param>
        /// <param name="t">拷贝目标</param>
        public void CopyProperty(object s, object t)
        {
            ClassConverter conv = this.GetConverter(s.GetType(), t.GetType());
            if (conv == null)
                return;
            foreach (PropertyMap pm in conv.PropertyMaps)
            {
                object value = pm.PropertyS.GetValue(s, null);
                // Values are copied by reference; reference-typed properties end up shared between
                // source and target. A target property without a setter is only compared.
                if (pm.PropertyT.CanWrite)
                    pm.PropertyT.SetValue(t, value, null);
            }
        }

        /// <summary>
        /// 数据比较，名字和类型相同的属性
        /// </summary>
        /// <param name="s">比较目标</param>
        /// <param name="t">比较源</param>
        public bool CompProperty(object s, object t)
        {
            ClassConverter conv = this.GetConverter(s.GetType(), t.GetType());
            if (conv == null)
                return false;
            foreach (PropertyMap pm in conv.PropertyMaps)
            {
                object v1 = pm.PropertyS.GetValue(s, null);
                object v2 = pm.PropertyT.GetValue(t, null);
                // A null on exactly one side counts as different; both null counts as equal.
                if ((v1 == null && v2 != null) || (v1 != null && v2 == null))
                    return false;
                if (v1 != null && v2 != null && !v1.Equals(v2))
                    return false;
            }
            return true;
        }
    }
}
