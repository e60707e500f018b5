/*
 * Keeps an ordered list of column settings plus a frozen-column count, and converts the whole set
 * to and from one string. The string starts with Frozen in the fixed-length form of
 * ExTrimnessIntStr, followed by each column's own string, each ending with '/'. The string
 * constructor splits on '/' and hands each piece to the ColumnCfg string constructor. Clone copies
 * the count and the list.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;

namespace TorsaRen.Framework.GridBind
{
    public class ColumnCfgMng : List<ColumnCfg>
    {
        protected const char cColumnCfgSplitChar = '/';
        private short _frozen;
        public short Frozen
        {
            get
            {
                return _frozen;
            }
            set
            {
                _frozen = value;
            }
        }

        public ColumnCfgMng()
        { }

        public ColumnCfgMng(string columnCfgStr)
        {
            if (string.IsNullOrEmpty(columnCfgStr))
                return;

            string tempStr = ExString.Cut(ref columnCfgStr, ExTrimnessIntStr.Length(Frozen));
            Frozen = ExTrimnessIntStr.TryToInt16(tempStr, 0);

            // Empty pieces are dropped, so the trailing '/' that ValueStr writes after the last
            // column adds no entry.
            string[] arrColumnCfgStr = columnCfgStr.Trim().Split(new char[] { cColumnCfgSplitChar }, StringSplitOptions.RemoveEmptyEntries);
            string oneColStr;
            ColumnCfg columnCfg;
            foreach (var item in arrColumnCfgStr)
            {
                oneColStr = item;
                columnCfg = new ColumnCfg(oneColStr);
                // A piece that is too short to parse, or whose name is blank, yields no entry, so
                // parsing a ValueStr can give back fewer columns than were written.
                if (!string.IsNullOrEmpty(columnCfg.DataPropertyName))
                    Add(columnCfg);
            }
        }

        public string ValueStr
        {
            get
            {
                // With no columns, the result is only the Frozen count.
                string result = ExTrimnessIntStr.ToString(Frozen);
                foreach (var item in this)
                    result += item.ValueStr + cColumnCfgSplitChar;
                return result;
            }
        }

        /// <summary>
        /// 本类比较特别，里面的属性要拷贝到新的实例中，所以单独一个方法来克隆
        /// </summary>
        public ColumnCfgMng Clone()
        {
            // A list of its own, since a memberwise copy would share the item array with this one.
            ColumnCfgMng result = new ColumnCfgMng();
            result.Frozen = Frozen;
            // The new list holds the same ColumnCfg objects, so a change to an item's properties
            // shows through both lists.
            result.AddRange(this);
            return result;
        }
    }
}
