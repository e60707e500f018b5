/*
 * Turns a list into one string and back. ListToStr runs each element through the subclass's Encode
 * and joins the results with Spliter. StrToList splits on Spliter and runs each piece through
 * Decode. The two abstract hooks must undo each other, and an encoded element must not contain
 * Spliter, or StrToList yields a different number of items. ExBuildStrListWithSplt fills the hooks
 * for strings, either passing them through or converting them with GetHexStr and HexStrToString.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace TorsaRen.Extend
{
    /// <summary>
    /// 类型列表型字符串的基类，对象元素之间采用分割符分割，可以指定是否要运行数据加密
    /// </summary>
    public abstract class ExBuildListWithSpltBase<T>
    {
        protected Char Spliter;
        protected abstract string Encode(T t);
        protected abstract T Decode(string Value);
        /// <summary>
        /// 在指定的分割符初始化对象
        /// </summary>
        public ExBuildListWithSpltBase(Char Spliter)
        {
            this.Spliter = Spliter;
        }

        /// <summary>
        /// 将指定的IList<T>列表匹配其对应的字符串类型
        /// </summary>
        public string ListToStr(IList<T> list)
        {
            if (list == null) return null;

            StringBuilder sb = new StringBuilder();
            foreach (var t in list)
                sb.Append(Encode(t)).Append(Spliter);
            // Each element was followed by Spliter, so the last character is dropped: for
            // ["a","b"] with ',' the builder holds "a,b," and "a,b" is returned. An empty list
            // leaves the builder empty and yields "".
            if (sb.Length > 0) sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }

        /// <summary>
        /// 将指定的字符串类型匹配为T的IList<T>列表类型
        /// </summary>
        public IList<T> StrToList(string value)
        {
            // Null maps to null, and "", which is what an empty list gives, to an empty list.
            if (value == null) return null;

            IList<T> result = new List<T>();
            if (value.Length == 0) return result;
            // Split keeps empty pieces, so "a,,b" gives three items, the middle one being
            // Decode("").
            string[] items = value.Split(Spliter);
            for (int i = 0; i < items.Length; i++)
            {
                string s = items[i];
                result.Add(Decode(s));
            }
            return result;
        }

    }

    /// <summary>
    /// string类型列表型字符串的实现，可以指定是否要运行数据加密
    /// </summary>
    public class ExBuildStrListWithSplt:ExBuildListWithSpltBase<string>
    {
        protected bool EncodeStr;
        /// <summary>
        /// 在指定的分割符初始化对象
        /// </summary>
        public ExBuildStrListWithSplt(Char Spliter, Boolean EncodeStr)
            : base(Spliter)
        {
            this.EncodeStr = EncodeStr;
        }
        protected override string Encode(string s)
        {
            // With EncodeStr false the text is stored as is, so it must not contain Spliter.
            return  EncodeStr ? s.GetHexStr() : s;
        }

        protected override string Decode(string Value)
        {
            return EncodeStr ? Value.HexStrToString() : Value;
        }
    }
}
