/*
 * Converts lists of primitive values to one concatenated hex string and back, handing each element
 * to the matching ExConvertHex method. The encoders append the per-element strings in list order
 * with no separators, so decoding depends on a fixed width per type. The decoders slice the string
 * into chunks of 2 characters for bool, 4 for char, Int16 and UInt16, 8 for float, Int32 and
 * UInt32, and 16 for double, Int64 and UInt64, which match 1, 2, 4 and 8 bytes at two hex digits
 * per byte. Byte order inside an element is whatever ExConvertHex uses.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorsaRen.Extend
{
    public static class ExBuildListWithHexChar
    {
        /// <summary>
        /// 转换数值类型的列表到十六进制字符串，小端模式（即低字节在前，高字节在后）
        /// </summary>
       
        public static string GetHexStr(IList<bool> value)
        {
            // An empty list gives an empty string; a null list throws as soon as foreach reads it.
            StringBuilder Build = new StringBuilder();
            foreach (bool temp in value)
            {
                // Each element's hex text is appended with no separator, so decoding needs the
                // fixed chunk width of its type.
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<char> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (char temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<double> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (double temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<float> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (float temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<short> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (Int16 temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<int> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (Int32 temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<long> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (Int64 temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<ushort> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (UInt16 temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<uint> value)
        {
            StringBuilder Build = new StringBuilder();
            // Same pattern as the other encoders: one ExConvertHex call per element, in list
            // order.
            foreach (uint temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        public static string GetHexStr(IList<ulong> value)
        {
            StringBuilder Build = new StringBuilder();
            foreach (ulong temp in value)
            {
                Build.Append(ExConvertHex.GetHexStr(temp));
            }
            return Build.ToString();
        }
        /// <summary>
        /// 转换十六进制字符串到相应的值，小端模式（即低字节在前，高字节在后）
        /// </summary>

        public static IList<bool> HexStrToBooleanList(string HexStr)
        {
            IList<bool> rt = new List<bool>();
            int size = 2;
            // The loop runs while a full chunk remains, so trailing characters short of a chunk
            // are dropped without error: a 5-character string gives two bools and ignores the last
            // character.
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToBoolean(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<char> HexStrToCharList(string HexStr)
        {
            IList<char> rt = new List<char>();
            // Four characters per element: a 12-character string gives three chars, and one of 10
            // characters gives two, with the last two characters ignored.
            int size = 4;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToChar(HexStr.Substring(i, size)));
            }
            return rt;
        }
        
        public static IList<double> HexStrToDoubleList(string HexStr)
        {
            IList<double> rt = new List<double>();
            // Sixteen characters per double, so a 40-character string yields two values and the
            // final 8 characters are dropped.
            int size = 16;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToDouble(HexStr.Substring(i, size)));
            }
            return rt;
        }
        public static IList<float> HexStrToFloatList(string HexStr)
        {
            IList<float> rt = new List<float>();
            // Eight characters per float; an empty string returns an empty list, while a null
            // string throws when Length is read.
            int size = 8;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToFloat(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<Int16> HexStrToInt16List(string HexStr)
        {
            IList<Int16> rt = new List<Int16>();
            // Uses the same 4-character chunking as the char decoder, each chunk parsed by
            // ExConvertHex.HexStrToInt16.
            int size = 4;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToInt16(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<Int32> HexStrToInt32List(string HexStr)
        {
            IList<Int32> rt = new List<Int32>();
            // Eight characters per Int32, so 24 characters give three values.
            int size = 8;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToInt32(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<Int64> HexStrToInt64List(string HexStr)
        {
            IList<Int64> rt = new List<Int64>();
            // Sixteen characters per Int64; 15 or fewer characters give an empty list.
            int size = 16;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToInt64(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<UInt16> HexStrToUInt16List(string HexStr)
        {
            IList<UInt16> rt = new List<UInt16>();
            // Four characters per UInt16, the same width as Int16 and char.
            int size = 4;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToUInt16(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<UInt32> HexStrToUInt32List(string HexStr)
        {
            IList<UInt32> rt = new List<UInt32>();
            // Eight characters per UInt32, the same width as Int32 and float.
            int size = 8;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToUInt32(HexStr.Substring(i, size)));
            }
            return rt;
        }

        public static IList<UInt64> HexStrToUInt64List(string HexStr)
        {
            IList<UInt64> rt = new List<UInt64>();
            // Sixteen characters per UInt64, the same width as Int64 and double.
            int size = 16;
            for (int i = 0; i + size <= HexStr.Length; i += size)
            {
                rt.Add(ExConvertHex.HexStrToUInt64(HexStr.Substring(i, size)));
            }
            return rt;
        }
    }
}
