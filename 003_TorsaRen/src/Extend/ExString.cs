/*
 * Static string helpers, several of them extension methods. The null-tolerant SafeTrim and
 * SafeSubstring are used by IsValuable and by the length-based Cut. Both Cut overloads take the
 * source string by ref: each returns the front piece and leaves the rest in the caller's variable,
 * so repeated calls walk through the string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 字符串处理类
    ///     1、叙述性的注释，所有函数将合并成一个CS文件为前提
    ///     函数列表：
    ///     IsNullOrEmpty: 判断字符串是否为空值
    ///     SafeTrim: 安全的Trim，如果源字符串是空的则返回值也是空的
    ///     IsValuable :字符串是否有值
    ///     ToUniformString：整数到定长字符串的转换
    ///     ListToString：字符串List到字符串的持久化
    ///     StringToList：字符串到字符串List的转换
    ///     replaceLast：替换字符串最后出现的
    ///     replaceLastUniform：替换最后的Uniform
    ///     SafeSubstring：安全的截字符串
    ///     StringListToUpper：把字符串Listcur转换成大写
    ///     StringListToLower：把字符串Listcur转换成小写
    ///     cut按长度分割字符串
    ///     WSStringToWinString: WebService字符串到Winform的转换
    /// </summary>


    public static class ExString
    {
        /// <summary>
        /// 字符串是否为空
        /// </summary>
        /// <param name="S"></param>
        /// <returns></returns>
        public static Boolean IsNullOrEmpty(this String S)
        {
            return String.IsNullOrEmpty(S);
        }

        /// <summary>
        /// 安全的Trim处理
        /// </summary>
        /// <param name="S">源串</param>
        /// <returns>Trim的结果</returns>
        public static String SafeTrim(this String S)
        {
            return S == null ? null : S.Trim();
        }

        /// <summary>
        /// 是否有值
        /// </summary>
        /// <param name="S"></param>
        /// <returns></returns>
        public static Boolean IsValuable(String S)
        {
            // Whitespace counts as no value: "  " trims to "", so the result is false, and null is
            // false too.
            return String.IsNullOrEmpty(SafeTrim(S)) == false;
        }

        /// <summary>
        /// 返回定长字符串，左侧补充0，用于规范对象编码
        /// </summary>
        /// <param name="Value">需要处理的整数</param>
        /// <param name="Len">需要处理的长度</param>
        /// <returns>返回定长字符串,如果长度不够用则仅返回后面的长度</returns>
        public static string ToUniformString(this object Value, int Len, Char C)
        {
            // The fill characters go in front, then the last Len characters are kept. For example,
            // 42 with Len 5 and '0' gives "0000042" and then "00042". A value longer than Len
            // keeps only its tail, so 123456 with Len 3 gives "456".
            if (Value == null) return new string(C, Len);
            string Temp = new string(C, Len) + Value.ToString();
            return Temp.Substring(Temp.Length - Len);
        }

        /// <summary>
        /// 字符串列表处理成字符串，用于持久化
        /// </summary>
        /// <param name="list">源字符串列表</param>
        /// <param name="splitter">列表分隔符</param>
        /// <returns></returns>
        public static string ListToString(IList list, Char splitter)
        {
            // An empty list gives null, not "". Items are written through their string form, e.g.
            // ["a","b","c"] with ',' gives "a,b,c".
            if (list.Count == 0) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count - 1; i++)
            {
                sb.Append(list[i]).Append(splitter);
            }
            sb.Append(list[list.Count - 1]);
            return sb.ToString();
        }

        /// <summary>
        /// 字符串处理成字符串列表，用于持久化的重载
        /// </summary>
        /// <param name="value">源字符串列表</param>
        /// <param name="splitter">列表分隔符</param>
        /// <returns></returns>
        public static IList<string> StringToList(string value, char splitter)
        {
            // Split keeps empty pieces: "a,,b" gives ["a","","b"], and "" gives a one-item list
            // [""].
            string[] strarr = value.Split(splitter);
            IList<string> list = new List<string>();
            for (int i = 0; i < strarr.Length; i++)
                list.Add(strarr[i]);
            return list;
        }

        public static String replaceLast(String S, String AttachMark, String splicer)
        {
            // Drops everything from the last AttachMark on, then appends AttachMark and splicer.
            // For example, "a-b-c" with "-" and "x" finds index 3 and gives "a-b-x". If the mark
            // is absent, both are simply appended.
            int i = S.LastIndexOf(AttachMark);
            if (i >= 0)
                return S.Substring(0, i) + AttachMark + splicer;
            else
                return S + AttachMark + splicer;
        }

        public static string replaceLastUniform(string S, string AttachMark, string splicer)
        {
            AttachMark = AttachMark == null ? "" : AttachMark;
            // Only a mark placed exactly splicer.Length characters before the end counts. For
            // example, "file_001" with "_" and "002" gives i=4, the mark matches, and the result
            // is "file_002". Plain "file" gives i=0, "f" does not match, so the result is also
            // "file_002".
            int i = S.Length - AttachMark.Length - splicer.Length;
            if (i >= 0 &&
                S.Substring(i, AttachMark.Length) == AttachMark)
                return S.Substring(0, i) + AttachMark + splicer;
            return S + AttachMark + splicer;
        }

        /// <summary>
        /// 一直取到结尾
        /// </summary>
        /// <param name="S"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static String SafeSubstring(String S, Int32 startIndex)
        {
            // S.Length is always long enough to reach the end, because startIndex is never below 0
            // after the clamp.
            return SafeSubstring(S, startIndex, S == null ? 0 : S.Length);
        }

        /// <summary>
        /// 安全的截字符串，startIndex及Length超出字符串长度时做特殊处理
        /// </summary>
        /// <param name="startIndex">开始位置</param>
        /// <param name="length">截取的长度，向后截取，不足时一直取到结尾</param>
        /// <returns>截字符串的结果</returns>
        public static String SafeSubstring(this String S, Int32 startIndex, Int32 length)
        {
            // For example, "abc" with start 1 and length 10 gives "bc", and start 5 gives "".
            if (S == null) S = ""; //为空时，统一为空串
            if (startIndex < 0) startIndex = 0; //负数起始位置归0
            if (startIndex >= S.Length) return ""; //如果起始位置超出字符串长度，则返回空串
            if (length < 0) return "";
            if (startIndex + length > S.Length) return S.Substring(startIndex); //长度不足时，截到字符串末尾
            return S.Substring(startIndex, length);
        }

        public static void StringListToUpper(IList<string> value)
        {
            // Changes the list in place, using the current culture's rules for case.
            for (int i = 0; i < value.Count; i++)
                value[i] = value[i].ToUpper();
        }

        public static void StringListToLower(IList<string> value)
        {
            for (int i = 0; i < value.Count; i++)
                value[i] = value[i].ToLower();
        }

        /// <summary>
        /// 按长度分割字符串(ref源串List)
        /// </summary>
        /// <param name="S"></param>
        /// <param name="Len"></param>
        /// <returns></returns>
        public static String Cut(ref String S, Int32 Len)
        {
            String Ret = SafeSubstring(S, 0, Len);
            // The remainder starts right after what was returned, so "abcdef" with Len 4 returns
            // "abcd" and leaves "ef". A null S is taken as "", as SafeSubstring takes it.
            S = SafeSubstring(S, Ret.Length, (S ?? "").Length);
            return Ret;
        }

        public static String WSStringToWinString(String S)
        {
            // Carriage returns are removed first, so "a\r\nb" and "a\nb" both become "a\r\nb", and
            // a lone "\r" disappears.
            if (String.IsNullOrEmpty(S)) return S;
            else return S.Replace("\r", "").Replace("\n", "\r\n");
        }

        public static String Cut(ref String strValue, String p)
        {
            // Debug.Assert is removed in release builds. There, an empty p is found at position 0,
            // so the call returns "" and leaves strValue as it was.
            Debug.Assert(!String.IsNullOrEmpty(p), "分隔标记串不可以为空");

            // Setting strValue to null marks the end. For example, "a;b" with ";" returns "a" and
            // leaves "b". The next call returns "b" and leaves null, and any later call returns
            // null.
            if (String.IsNullOrEmpty(strValue))
            {
                String Ret = strValue;
                strValue = null;
                return Ret;
            }

            int iPos = strValue.IndexOf(p);
            if (iPos < 0)
            {
                String Ret = strValue;
                strValue = null;
                return Ret;
            }

            String Ret0 = strValue.Substring(0, iPos);
            strValue = strValue.Substring(iPos + p.Length);
            return Ret0;
        }
    }
}
