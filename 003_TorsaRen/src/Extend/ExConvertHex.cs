/*
 * Converts values to and from uppercase hexadecimal text with the most significant digit first, so
 * the text reads like the number itself. Values pass through BitConverter bytes: ByteArrToHexStr
 * reverses them on little-endian machines, and HexStrToByteArr fills them back in reverse, so the
 * two round-trip. Strings are encoded as four hex digits per UTF-16 code unit. GetHexLen gives the
 * digit count that each GetHexStr overload writes, and the TryCut methods use it to take one value
 * off the head of a concatenated hex string, falling back to a default when conversion fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace TorsaRen.Extend
{
    public static class ExConvertHex
    {
        /// <summary>
        /// Shared scratch buffer for every method that builds text. Each one clears it and works
        /// inside lock(TBuf), so concurrent calls cannot interleave their output.
        /// </summary>
        private static StringBuilder TBuf = new StringBuilder();

        private const String Int4ToChar = "0123456789ABCDEF";///硬生生的在这里写入只有16个字母,以保证效率
        /// <summary>
        /// Writes each byte as two digits, high nibble first. For example, Int32 0x1234 gives
        /// little-endian bytes 34 12 00 00; read from the last index, this yields "00001234". An
        /// empty array gives an empty string.
        /// </summary>
        public static string ByteArrToHexStr(byte[] value)
        {
            lock (TBuf)
            {
                TBuf.Remove(0, TBuf.Length);
                if (BitConverter.IsLittleEndian)
                {
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        TBuf.Append(Int4ToChar[value[i] / 16]);
                        TBuf.Append(Int4ToChar[value[i] % 16]);
                    }
                }
                else
                {
                    // Big-endian bytes already hold the most significant byte first, so they are
                    // written in array order.
                    for (int i = 0; i < value.Length; i++)
                    {
                        TBuf.Append(Int4ToChar[value[i] / 16]);
                        TBuf.Append(Int4ToChar[value[i] % 16]);
                    }
                }
                return TBuf.ToString();
            }
        }

        /// <summary>
        /// Maps '0'–'9' to 0–9 and 'A'–'F' to 10–15, the uppercase digits that Int4ToChar writes.
        /// </summary>
        private static byte HexCharToByte(Char c)
        {
            if (c >= '0' && c <= '9') return (byte)(c - '0');
            return (byte)(c - 'A' + 10);
        }
        /// <summary>
        /// Turns each pair of digits into one byte, and a trailing odd digit is ignored. On
        /// little-endian machines the first pair goes into the last byte, which undoes
        /// ByteArrToHexStr's reversal: "001F" becomes bytes 1F 00, which BitConverter reads as 31.
        /// </summary>
        private static byte[] HexStrToByteArr(String HexStr)
        {
            byte[] result = new byte[HexStr.Length / 2];
            for (int i = 0; i < result.Length; i++)
                result[BitConverter.IsLittleEndian ? result.Length - i - 1 : i] = (byte)(HexCharToByte(HexStr[i * 2]) * 16 + HexCharToByte(HexStr[i * 2 + 1]));
            return result;
        }

        /// <summary>
        /// Left-pads with '0', or keeps only the rightmost Len characters, so the result always has
        /// exactly Len characters. For example, with Len 4, "1F" gives "001F", "12345" gives
        /// "2345", and null gives "0000".
        /// </summary>
        public static String UniformHexNumStr(String Value, Int16 Len)
        {
            if ((Value == null) || (Value.Length != Len))
            {
                String TempValue = new String('0', Len) + Value;
                return TempValue.Substring(TempValue.Length - Len, Len);

            }
            return Value;

        }

        /// <summary>
        /// Extension that writes every char as its 16-bit code in four digits, so "A" (code 0x41)
        /// becomes "0041". Null or empty input is returned unchanged.
        /// </summary>
        public static String GetHexStr(this String value)
        {
            if (String.IsNullOrEmpty(value)) return value;
            lock (TBuf)
            {
                TBuf.Remove(0, TBuf.Length);
                int o;
                foreach (char c in value)
                {
                    o = c;
                    TBuf.Append(Int4ToChar[(o & 0xF000) >> 12]);
                    TBuf.Append(Int4ToChar[(o & 0x0F00) >> 8]);
                    TBuf.Append(Int4ToChar[(o & 0x00F0) >> 4]);
                    TBuf.Append(Int4ToChar[o & 0x000F]);
                }
                return TBuf.ToString();
            }
        }
        /// <summary>
        /// Reverses GetHexStr(string): every fourth digit emits one char. TempValue is never reset,
        /// but the char cast keeps only its low 16 bits, which are exactly the last four digits.
        /// Leftover digits fewer than four are dropped.
        /// </summary>
        public static String HexStrToString(this String HexStr)
        {
            if (String.IsNullOrEmpty(HexStr)) return HexStr;
            lock (TBuf)
            {
                TBuf.Remove(0, TBuf.Length);
                uint len = 0;
                uint TempValue = 0;
                char c;
                foreach (char temp in HexStr)
                {
                    c = temp;
                    len++;
                    TempValue = TempValue * 16 + ExConvertHex.HexCharToByte(c);
                    if (len % 4 == 0)
                        TBuf.Append((char)TempValue);
                }
                return TBuf.ToString();
            }
        }

        ///类型 16进制字符串 转换 GetHexStr(x)=>16进制字符串
        public static String GetHexStr(System.Drawing.Color value)
        {
            // Encodes a Color through its ToArgb Int32, giving eight digits.
            return GetHexStr(value.ToArgb());
        }
        public static String GetHexStr(bool value)
        {
            // BitConverter gives one byte for a bool, so the result is two digits, matching
            // GetHexLen(bool).
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(char value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(double value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(float value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(Int16 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        /// <summary>
        /// Can also be called as an extension on Int32, just as HexStrToInt32 can be called on
        /// strings.
        /// </summary>
        public static String GetHexStr(this Int32 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(Int64 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(UInt16 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(UInt32 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }
        public static String GetHexStr(UInt64 value)
        {
            return ByteArrToHexStr(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// These decoders do not pad their input, so HexStr must supply the full digit count that
        /// GetHexLen gives for the type. Shorter input leaves BitConverter too few bytes, and it
        /// throws.
        /// </summary>
        public static System.Drawing.Color HexStrToColor(String HexStr)
        {
            int value = BitConverter.ToInt32(HexStrToByteArr(HexStr), 0);
            return System.Drawing.Color.FromArgb(value);
        }
        public static Boolean HexStrToBoolean(String HexStr)
        {
            return BitConverter.ToBoolean(HexStrToByteArr(HexStr), 0);
        }
        public static Char HexStrToChar(String HexStr)
        {
            return BitConverter.ToChar(HexStrToByteArr(HexStr), 0);
        }
        public static Double HexStrToDouble(String HexStr)
        {
            return BitConverter.ToDouble(HexStrToByteArr(HexStr), 0);
        }
        public static Single HexStrToFloat(String HexStr)
        {
            return BitConverter.ToSingle(HexStrToByteArr(HexStr), 0);
        }
        public static Int16 HexStrToInt16(String HexStr)
        {
            // Padding or trimming to four digits first lets short input such as "1F" decode to 31,
            // and keeps only the last four digits of longer input.
            HexStr = UniformHexNumStr(HexStr, 4);
            return BitConverter.ToInt16(HexStrToByteArr(HexStr), 0);
        }
        public static Int32 HexStrToInt32(this String HexStr)
        {
            // Applies the same normalization to eight digits, so "FF" becomes "000000FF" and
            // yields 255.
            HexStr = UniformHexNumStr(HexStr, 8);
            return BitConverter.ToInt32(HexStrToByteArr(HexStr), 0);
        }
        public static Int64 HexStrToInt64(String HexStr)
        {
            HexStr = UniformHexNumStr(HexStr, 16);
            return BitConverter.ToInt64(HexStrToByteArr(HexStr), 0);
        }
        public static UInt16 HexStrToUInt16(String HexStr)
        {
            HexStr = UniformHexNumStr(HexStr, 4);
            return BitConverter.ToUInt16(HexStrToByteArr(HexStr), 0);
        }
        public static UInt32 HexStrToUInt32(String HexStr)
        {
            HexStr = UniformHexNumStr(HexStr, 8);
            return BitConverter.ToUInt32(HexStrToByteArr(HexStr), 0);
        }
        public static UInt64 HexStrToUInt64(String HexStr)
        {
            HexStr = UniformHexNumStr(HexStr, 16);
            return BitConverter.ToUInt64(HexStrToByteArr(HexStr), 0);
        }

        ///尝试从头部获取指定长度16进制字符串 转换 TryCut(ref String x,y)=>TryHexStrTo.(),
        /// 尝试删除头部获取并转换第一个指定长度16进制字符串--若异常使用默认值
        public static int GetHexLen(System.Drawing.Color value)
        {
            // Color uses the Int32 overload, so its length is 8, like the output of
            // GetHexStr(Color).
            return GetHexLen(0);
        }
        /// <summary>
        /// Each length is twice the type's BitConverter byte count, which is the digit count the
        /// matching GetHexStr overload writes.
        /// </summary>
        public static int GetHexLen(bool value)
        {
            return 2;
        }
        public static int GetHexLen(char value)
        {
            return 4;
        }
        public static int GetHexLen(double value)
        {
            return 16;
        }
        public static int GetHexLen(float value)
        {
            return 8;
        }
        public static int GetHexLen(Int16 value)
        {
            return 4;
        }
        public static int GetHexLen(this Int32 value)
        {
            return 8;
        }
        public static int GetHexLen(Int64 value)
        {
            return 16;
        }
        public static int GetHexLen(UInt16 value)
        {
            return 4;
        }
        public static int GetHexLen(UInt32 value)
        {
            return 8;
        }
        public static int GetHexLen(UInt64 value)
        {
            return 16;
        }
        /// <summary>
        /// Counts four digits per char, matching GetHexStr(string); null counts as 0.
        /// </summary>
        public static int GetHexLen(String value)
        {
            return value == null ? 0 : value.Length * 4;
        }

        /// <summary>
        /// Default both selects the GetHexLen overload, and so how many digits are cut, and is the
        /// value returned when conversion throws.
        /// </summary>
        public static System.Drawing.Color TryCutColor(ref String HexStr, System.Drawing.Color Default)
        {
            // ExString.Cut runs outside the try, so anything it throws reaches the caller. HexStr
            // is passed on by ref, so Cut can change the caller's string.
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToColor(Sub);
            }
            catch
            {
                // The bare catch turns any conversion failure, such as too few digits, into
                // Default.
                return Default;
            }
        }
        public static Boolean TryCutBoolean(ref String HexStr, Boolean Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToBoolean(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Char TryCutChar(ref String HexStr, Char Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToChar(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Double TryCutDouble(ref String HexStr, Double Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToDouble(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Single TryCutFloat(ref String HexStr, Single Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToFloat(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Int16 TryCutInt16(ref String HexStr, Int16 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                // The integer variants go through UniformHexNumStr, so a short piece is padded
                // with zeros instead of failing.
                return HexStrToInt16(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Int32 TryCutInt32(ref String HexStr, Int32 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToInt32(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static Int64 TryCutInt64(ref String HexStr, Int64 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToInt64(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static UInt16 TryCutUInt16(ref String HexStr, UInt16 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToUInt16(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static UInt32 TryCutUInt32(ref String HexStr, UInt32 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToUInt32(Sub);
            }
            catch
            {
                return Default;
            }
        }
        public static UInt64 TryCutUInt64(ref String HexStr, UInt64 Default)
        {
            String Sub = ExString.Cut(ref HexStr, GetHexLen(Default));
            try
            {
                return HexStrToUInt64(Sub);
            }
            catch
            {
                return Default;
            }
        }
    }
}
