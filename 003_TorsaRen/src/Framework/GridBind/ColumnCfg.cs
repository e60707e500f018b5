/*
 * Holds one grid column's settings and converts them to and from a compact string. The string has
 * three parts in order: a one-character visibility flag ("T" means shown), the width in the
 * fixed-length form produced by ExTrimnessIntStr, and the data column name as the remainder. The
 * string constructor reads the parts in that order, and ValueStr writes them back the same way.
 * HeaderText is not part of the string.
 */
using TorsaRen.Extend;

namespace TorsaRen.Framework.GridBind
{
    /// <summary>
    /// 列配置
    /// </summary>
    public class ColumnCfg
    {
        public ColumnCfg()
        {
        }

        /// <summary>
        /// 格式：二个属性，是否显示，宽度，表数据列名
        /// </summary>
        /// <param name="value">以上值的字符串串联</param>
        public ColumnCfg(string value)
        {
            // Empty input, or input too short to hold the flag and the width, leaves every
            // property at its default: Visible false, Width 0 and DataPropertyName null.
            if (!string.IsNullOrEmpty(value) && value.Length >= ExTrimnessIntStr.Length(Width) + 1)
            {
                // Any flag other than "T", including "F", reads as hidden.
                Visible = ExString.Cut(ref value, 1) == "T";
                string tempStr = ExString.Cut(ref value, ExTrimnessIntStr.Length(Width));
                Width = ExTrimnessIntStr.TryToInt16(tempStr, 100);
                // A width of zero or less is replaced with 100, the same value passed as the
                // fallback for text that cannot be parsed.
                if (Width <= 0)
                    Width = 100;

                // Whatever is left after the flag and width have been cut off, trimmed, becomes
                // the column name.
                DataPropertyName = value.SafeTrim();
            }
        }

        /// <summary>
        /// 二个属性，是否显示，宽度，表数据列名
        /// </summary>
        public string ValueStr
        {
            get
            {
                return (Visible ? "T" : "F") + ExTrimnessIntStr.ToString(Width) + DataPropertyName;
            }
        }

        private bool _visible;
        /// <summary>
        /// 是否显示
        /// </summary>
        [ColumnProperty(Title = "是否显示", Width = 60)]
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        /// <summary>
        /// 表格的列名
        /// </summary>
        [ColumnProperty(Title = "表格的列名", Width = 240,ReadOnly =true)]
        public string HeaderText { get; set; }

        private short _width;
        /// <summary>
        /// 宽度
        /// </summary>
        public short Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        /// <summary>
        /// 表数据列名
        /// </summary>
        public string DataPropertyName { get; set; }

    }
}
