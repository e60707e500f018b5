using System;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 表格列的显示属性：可以标在实体属性上，也可以在代码中创建
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnProperty : Attribute
    {
        /// <summary>
        /// 绑定的实体属性名
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 列标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 列宽，0为不设置
        /// </summary>
        public int Width { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// 显示格式
        /// </summary>
        public string FormatString { get; set; }

        public eAlignment Alignment { get; set; }
    }
}
