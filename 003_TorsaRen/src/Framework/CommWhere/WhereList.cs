/*
 * A list of WhereAtom conditions where each `Bind` appears once, with helpers that collect atoms
 * from IWhereControl controls and convert lists to and from one string. `Add` skips null or
 * disabled atoms, trims `Bind`, and throws on an empty or duplicate `Bind`. In `ListToString` each
 * enabled atom becomes its type's full name, a space, and its XML form, and the pieces are joined
 * by ExBuildStrListWithSplt using 'X'. `StringToList` resolves each type by name and deserializes
 * it. `Clone` and `ReplaceBind` both make a round trip through these two methods, so disabled
 * atoms never survive a copy.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using TorsaRen.Extend;
using System.IO;
using TorsaRen.Framework.CommWhere;


namespace TorsaRen.Framework.CommWhere
{
    /// <summary>
    ///  WhereAtom 原子的列表
    /// </summary>
    public class WhereList : List<WhereAtom>
    {
        public WhereList()
            : base()
        {
        }
        public WhereList(params WhereAtom[] where)
            : base()
        {
            if (where != null && where.Length > 0)
            {
                foreach (WhereAtom i in where)
                {
                    // This goes through the hiding `Add`, so null and disabled atoms are skipped
                    // and a duplicate `Bind` throws.
                    Add(i);
                }
            }
        }

        public WhereList(IList<WhereAtom> where)
            : base()
        {
            if (where != null && where.Count > 0)
            {
                foreach (WhereAtom i in where)
                {
                    Add(i);
                }
            }
        }

        /// <summary>
        /// This runs only when called through a WhereList reference; adding through
        /// `List&lt;WhereAtom&gt;` or `IList&lt;WhereAtom&gt;` skips these checks.
        /// </summary>
        public new void Add( WhereAtom atom )
        {
            if( atom == null || !atom.Enabled ) return;
            // Trimming happens before the duplicate check and changes the caller's atom, so " Age"
            // and "Age" count as the same `Bind`.
            atom.Bind = atom.Bind.SafeTrim();
            if( string.IsNullOrEmpty( atom.Bind ) ) throw new Exception( "必须指定Bind属性,通常是界面上的控件没有设置BindProperty" );
            if( Exist( atom.Bind ) ) throw new Exception( "Bind属性（实体类的属性名）不可以重复：" + atom.Bind );
            base.Add( atom );
        }

        /// <summary>
        /// 判断是否存在bind的WhereAtom
        /// </summary>
        /// <param name="bind"></param>
        /// <returns></returns>
        public bool Exist( string bind )
        {
            foreach( WhereAtom l in this )
            {
                // The comparison is exact and case-sensitive.
                if( bind == l.Bind ) return true;
            }
            return false;
        }

        /// <summary>
        /// 获取bind WhereAtom,返回 null表示未找到
        /// </summary>
        /// <param name="bind"></param>
        /// <returns></returns>
        public WhereAtom this[string bind]
        {
            get
            {
                for( int i = 0; i < this.Count; i++ )
                {
                    // This returns the first match; null means no atom has that `Bind`.
                    if( this[i].Bind == bind ) return this[i];
                }
                return null;
            }
        }
        /// <summary>
        /// 删除一个Bind原子（在原子列表中删除第一个名称匹配的原子）返回是否删除成功
        /// </summary>
        /// <param name="bind"></param>
        /// <returns></returns>
        public bool Remove(string bind)
        {
            // Only the first matching atom is removed.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Bind == bind)
                {
                    this.RemoveAt(i);
                    return true;
                }

            return false;
        }

        #region 从控件中得到WhereList
        /// <summary>
        /// 参数为Control类型，且控件包含IWhereControl
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WhereList GetFromControl(object obj)
        {
            // Any argument that is not a Control, including null, throws.
            if (obj is System.Windows.Forms.Control)
                return GetFromControl(obj as System.Windows.Forms.Control);
            else
                throw new Exception("参数必须是Control");
        }

 
        /// <summary>
        /// 参数为Control，且控件包含IWhereControl
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static WhereList GetFromControl(System.Windows.Forms.Control ctl)
        {
            // This climbs from a control with no children to the nearest ancestor that has some;
            // passing a TextBox on a panel collects from that panel.
            while (ctl != null && ctl.Controls.Count == 0)
                ctl = ctl.Parent;

            // If no ancestor has children, the result is null rather than an empty list.
            if (ctl == null) return null;

            WhereList where = new WhereList();

            // Only direct children are scanned; IWhereControl controls nested inside child
            // containers are not collected.
            foreach (System.Windows.Forms.Control i in ctl.Controls)
            {
                if (i is IWhereControl)
                {
                    WhereAtom a = (i as IWhereControl).Value;
                    // Atoms with an empty `Bind` are skipped here instead of making `Add` throw;
                    // two controls with the same `Bind` still throw.
                    if (a != null && !string.IsNullOrEmpty(a.Bind)) where.Add(a);
                }
            }
            return where;
        }
        #endregion


        #region 替换Bind
        /// <summary>
        /// 替换where列表的Bind属性，为binds的Value属性
        /// </summary>
        /// <param name="where">where列表</param>
        /// <param name="binds">binds的Key为原Bind属性，值为替换名称。</param>
        /// <returns>返回已替换完的where列表</returns>
        public static IList<WhereAtom> ReplaceBind(IList<WhereAtom> where, params TorsaRen.Extend.Collections.KeyValue<string>[] binds)
        {
            if (where == null) return where;
            Dictionary<string, string> m = new Dictionary<string, string>();
            foreach (TorsaRen.Extend.Collections.KeyValue<string> i in binds)
            {
                // A key repeated in `binds` makes `Dictionary.Add` throw `ArgumentException`.
                m.Add(i.Key, i.Value);
            }
            // Renaming works on a serialized copy, so the caller's atoms keep their `Bind`.
            // Example: pair ("Age", "b.Age") turns a copy's "Age" into "b.Age"; any other `Bind`
            // is left as is.
            IList<WhereAtom> value = StringToList(ListToString(where));
            foreach (WhereAtom i in value)
            {
                if (m.ContainsKey(i.Bind)) i.Bind = m[i.Bind];
            }

            return value;
        }
        #endregion

        #region 克隆整个列表
        public static IList<WhereAtom> Clone(IList<WhereAtom> where)
        {
            if (where == null) return where;
            // This is a deep copy through XML that holds only enabled atoms and only members
            // `XmlSerializer` writes.
            return StringToList(ListToString(where));
        }
        #endregion

        #region 列表与字符串相互转换
        /// <summary>
        /// 将where转换为字符串
        /// </summary>
        /// <param name="where"></param>
        /// <returns>已转换后的字符串</returns>
        public static string ListToString(IList<WhereAtom> where)
        {
            // A null or empty list gives "".
            if (where == null || where.Count == 0) return "";
            IList<string> value = new List<string>();
            foreach (WhereAtom i in where)
            {
                if (i.Enabled) value.Add(GetValueStr(i));
            }
            // The separator 'X' and the flag must match the ones `StringToList` uses, or the
            // pieces will not split back.
            ExBuildStrListWithSplt m = new ExBuildStrListWithSplt('X', true);
            return m.ListToStr(value);
        }

        /// <summary>
        /// 将字符串转换为列表
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IList<WhereAtom> StringToList(string value)
        {
            ExBuildStrListWithSplt buildStrList = new ExBuildStrListWithSplt('X', true);
            IList<string> value1 = buildStrList.StrToList(value);
            IList<WhereAtom> value2 = new List<WhereAtom>();
            if (value1 != null && value1.Count > 0)
            {
                foreach (string i in value1)
                {
                    WhereAtom where = GetWhereAtom(i);
                    // An entry whose type cannot be resolved, or is not a WhereAtom, comes back
                    // null and is dropped, as are disabled atoms.
                    if (where != null && where.Enabled) value2.Add(where);
                }
            }

            return value2;
        }

        #region 静态私有方法

        private static string GetValueStr(WhereAtom value)
        {
            // The runtime type is written rather than WhereAtom, so subclasses keep their own
            // members. The name carries no assembly, and `Type.GetType` resolves such a name only
            // in the calling assembly and the core library.
            string v = string.Format("{0} ", value.GetType().FullName);
            XmlSerializer x = new XmlSerializer(value.GetType());
            MemoryStream m = new MemoryStream();
            x.Serialize(m, value);
            // The stream must be rewound before reading; otherwise `ReadToEnd` returns nothing.
            m.Position = 0;
            StreamReader r = new StreamReader(m);
            v = v + r.ReadToEnd();
            return v;
        }

        private static WhereAtom GetWhereAtom(string strValue)
        {
            // This splits off the type name that `GetValueStr` wrote before the first space;
            // `strValue` keeps the XML after it.
            string t = ExString.Cut(ref strValue, " ");
            Type type = Type.GetType(t);

            // An unknown type gives null rather than throwing; malformed XML still makes
            // `Deserialize` throw `InvalidOperationException`.
            if (type == null || !typeof(WhereAtom).IsAssignableFrom(type)) return null;
            XmlSerializer x = new XmlSerializer(type);
            object o = x.Deserialize(new StringReader(strValue));
            return o as WhereAtom;
        }
        #endregion
        #endregion
    }
}
