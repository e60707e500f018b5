/*
 * Builds grid column definitions from the properties of T. GetColumnProperty makes the choice for
 * both public methods: an explicit ColumnProperty wins, otherwise an ORM attribute with a Title
 * supplies one. The parameterless form keeps only properties that yield a column, while the named
 * form returns one column per name and falls back to the property name as title.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 从实体类型T的属性上读取ColumnProperty
    /// </summary>
    public class ColumnPropertyMng<T>
    {
        /// <summary>
        /// 标有ColumnProperty或带Title的Orm特性的属性，按属性定义的顺序
        /// </summary>
        public IList<ColumnProperty> GetColumnProperties()
        {
            List<ColumnProperty> result = new List<ColumnProperty>();
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                ColumnProperty cp = GetColumnProperty(pi);
                if (cp != null) result.Add(cp);
            }
            return result;
        }

        /// <summary>
        /// 指定的属性，按给出的顺序；没有标ColumnProperty的属性以Orm特性的Title为标题，再没有则以属性名为标题
        /// </summary>
        public IList<ColumnProperty> GetColumnProperties(params string[] properties)
        {
            List<ColumnProperty> result = new List<ColumnProperty>();
            foreach (string name in properties)
            {
                PropertyInfo pi = typeof(T).GetProperty(name);
                if (pi == null)
                    throw new Exception(typeof(T).Name + "." + name + " 属性不存在");
                ColumnProperty cp = GetColumnProperty(pi);
                if (cp == null) cp = new ColumnProperty() { PropertyName = name, Title = name };
                result.Add(cp);
            }
            return result;
        }

        private ColumnProperty GetColumnProperty(PropertyInfo pi)
        {
            ColumnProperty[] attrs = (ColumnProperty[])pi.GetCustomAttributes(typeof(ColumnProperty), true);
            if (attrs.Length == 0)
            {
                // Only the first ORM attribute is read; one without a Title gives no column, for
                // example a value column with only a FieldName.
                OrmPropertyAttribute[] orms = (OrmPropertyAttribute[])pi.GetCustomAttributes(typeof(OrmPropertyAttribute), true);
                if (orms.Length == 0 || string.IsNullOrEmpty(orms[0].Title)) return null;
                return new ColumnProperty() { PropertyName = pi.Name, Title = orms[0].Title };
            }
            // PropertyName always comes from the property, replacing any value set in the
            // attribute, and an empty Title becomes the property name.
            attrs[0].PropertyName = pi.Name;
            if (string.IsNullOrEmpty(attrs[0].Title)) attrs[0].Title = pi.Name;
            return attrs[0];
        }
    }
}
