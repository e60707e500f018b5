using System;

namespace TorsaRen.Extend
{
    /// <summary>
    /// 基本类型的转换静态类
    /// </summary>
    public static class ExConvert
    {
        #region ToBoolean
        /// <summary>
        /// 将指定的布尔型值等效的布尔值转换为布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(bool value, bool defValue)
        {
            // Every method here wraps one System.Convert call in a bare catch. Any exception ends
            // in defValue, not only format or overflow errors but also anything thrown by a custom
            // IConvertible or IFormatProvider, and which error happened is not kept.
            try
            {
                // A bool converts to itself, so nothing can fail and defValue is never used.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的 8 位无符号整数的值等效的布尔值转换为等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位无符号整数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns> 与value等效的布尔值，如果value等于零，则返回false；否则返回true。</returns>
        public static bool TryToBoolean(byte value, bool defValue)
        {
            try
            {
                // Zero gives false and any other byte gives true. This cannot fail.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的 Unicode 字符的值等效的布尔值转换为等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">Unicode 字符</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>字符没有布尔值的等效形式，返回默认值</returns>
        public static bool TryToBoolean(char value, bool defValue)
        {
            try
            {
                // Convert has no char-to-bool conversion and always throws InvalidCastException,
                // so this always returns defValue.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有布尔值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>日期值没有布尔值的等效形式，返回默认值</returns>
        public static bool TryToBoolean(DateTime value, bool defValue)
        {
            try
            {
                // DateTime-to-bool always throws InvalidCastException, so the result is always
                // defValue.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">十进制数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(decimal value, bool defValue)
        {
            try
            {
                // Zero, including 0.00m, gives false, and anything else gives true. This cannot
                // fail.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的双精度浮点数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(double value, bool defValue)
        {
            try
            {
                // Convert tests value != 0, so NaN and both infinities give true. Only 0 and -0
                // give false, and defValue is never reached.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定单精度浮点数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(float value, bool defValue)
        {
            try
            {
                // Same rule as the double overload: NaN gives true, and 0 or -0 gives false.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的32位有符号整数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(int value, bool defValue)
        {
            try
            {
                // Zero gives false and every other value, negative ones included, gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的 64 位有符号整数</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值，如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(long value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value gives true. This cannot fail.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象的值等效的布尔值，如果类型转换失败使用默认值
        /// </summary>
        /// <param name="value">要转换的 System.Object 或 null</param>
        /// <param name="defValue">转换失败的默认值</param>
        /// <returns>与value等效的布尔值或者defValue值，如果类型转换失败使用默认值</returns>
        public static bool TryToBoolean(object value, bool defValue)
        {
            try
            {
                // A null object gives false. A boxed string is parsed like the string overload, so
                // a boxed "1" returns defValue while a boxed int 1 gives true. DBNull.Value and
                // objects without IConvertible throw InvalidCastException and return defValue.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数的值等效的布尔值，如果类型转换失败使用默认值
        /// </summary>
        /// <param name="value">8 位带符号整数</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns> 与value等效的布尔值或者defValue值，如果类型转换失败使用默认值</returns>
        public static bool TryToBoolean(sbyte value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value, including -1, gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位带符号整数</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>等效值的布尔值或者defValue值，如果类型转换失败使用默认值</returns>
        public static bool TryToBoolean(short value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">String或者null值</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>等效的布尔值为true或者false,如果类型转换失败则返回默认值</returns>
        public static bool TryToBoolean(this string value, bool defValue)
        {
            try
            {
                // A null string returns false, not defValue. Otherwise only "True" or "False" in
                // any letter case, with surrounding whitespace, parse. "1", "0", "yes" and "" all
                // return defValue.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位无符号整数</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>如果类型转换失败则使用默认值，如果value为非零值返回为true，否则为false。</returns>
        public static bool TryToBoolean(uint value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64 位无符号整数的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位无符号整数</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>如果类型转换失败则使用默认值，如果value为非零值返回为true，否则为false。</returns>
        public static bool TryToBoolean(ulong value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16 位无符号整数的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位无符号整数</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>如果类型转换失败则使用默认值，如果value为非零值返回为true，否则为false</returns>
        public static bool TryToBoolean(ushort value, bool defValue)
        {
            try
            {
                // Zero gives false and any other value gives true.
                return Convert.ToBoolean(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">值为null或对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>与value等效的布尔值,如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(object value, IFormatProvider provider, bool defValue)
        {
            try
            {
                // A null value gives false. Other objects go through their IConvertible with this
                // provider, and a boxed string accepts only "True" or "False".
                return Convert.ToBoolean(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象的值等效的布尔值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">包含要转换的值String或空字符串</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的默认值</param>
        /// <returns>与value等效的布尔值,如果类型转换失败则使用默认值</returns>
        public static bool TryToBoolean(string value, IFormatProvider provider, bool defValue)
        {
            try
            {
                // For a string, Convert does not consult the provider. Parsing matches the
                // two-argument overload, and null gives false.
                return Convert.ToBoolean(value, provider);
            }
            catch { return defValue; }
        }
        #endregion
        #region ToByte
        /// <summary>
        /// 将指定的布尔值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>一个8位无符号整数，其值为1，如果value为 true；否则为 0。</returns>
        public static byte TryToByte(bool value, byte defValue)
        {
            try
            {
                // true gives 1 and false gives 0. This cannot fail.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(byte value, byte defValue)
        {
            try
            {
                // A byte converts to itself, so defValue is never used.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的文本值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 Unicode 字符</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value的Unicode UTF-16 代码值表示的 8 位无符号整数</returns>
        public static byte TryToByte(char value, byte defValue)
        {
            try
            {
                // The char's UTF-16 code unit must fit in a byte: 'A' gives 65, and any code unit
                // above 255 returns defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>日期值没有8位无符号整数的等效形式，返回默认值</returns>
        public static byte TryToByte(DateTime value, byte defValue)
        {
            try
            {
                // DateTime-to-byte always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(decimal value, byte defValue)
        {
            try
            {
                // The value is rounded with ties to even before the range check: 2.5 gives 2, 3.5
                // gives 4, and 255.5 rounds to 256 and returns defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(double value, byte defValue)
        {
            try
            {
                // Rounding goes through Int32 with ties to even: 255.4 gives 255, 255.6 returns
                // defValue, and NaN or a negative like -1.0 returns defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(float value, byte defValue)
        {
            try
            {
                // The float is widened to double and then rounded like the double overload.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(int value, byte defValue)
        {
            try
            {
                // The range is 0 to 255 and there is no wrap-around: -1 and 256 both return
                // defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64 位有符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(long value, byte defValue)
        {
            try
            {
                // Only 0 to 255 succeeds, and anything else returns defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象的值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者对象</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(object value, byte defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, a boxed
                // double is rounded with ties to even, and other types without a byte conversion
                // return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8 位有符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(sbyte value, byte defValue)
        {
            try
            {
                // A negative sbyte returns defValue instead of its bit pattern, so -1 does not
                // give 255.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位有符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(short value, byte defValue)
        {
            try
            {
                // Only 0 to 255 succeeds, so -1 and 300 return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定String或null或空字符串等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 String 或 null或空字符串</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>如果value等于 null，则返回0；否则为与value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(string value, byte defValue)
        {
            try
            {
                // A null value gives 0. Parsing uses the current culture and integer style, so
                // "256", "-1", "1.0" and "" return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(uint value, byte defValue)
        {
            try
            {
                // Values above 255 return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64 位无符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(ulong value, byte defValue)
        {
            try
            {
                // Values above 255 return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16 位无符号整数等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(ushort value, byte defValue)
        {
            try
            {
                // Values above 255 return defValue.
                return Convert.ToByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象的值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">值为 System.DBNull，则返回 0；如果值为 null，则返回 0；否则，该方法返回调用值的形式的 System.IConvertible.ToByte（System.IFormatProvider）方法IConvertible.ToByte</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(object value, IFormatProvider provider, byte defValue)
        {
            try
            {
                // A null value gives 0, but DBNull.Value throws InvalidCastException and returns
                // defValue. A boxed string is parsed with this provider, and "256" returns
                // defValue.
                return Convert.ToByte(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将字符串值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 string 或 empty值为 null 或 empty</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(string value, IFormatProvider provider, byte defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToByte(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将用指定基的值等效的8位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">值为 empty 或 null</param>
        /// <param name="fromBase">value中的数字的基数，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的8位无符号整数</param>
        /// <returns>value等效的8位无符号整数，如果类型转换失败则使用默认值</returns>
        public static byte TryToByte(string value, int fromBase, byte defValue)
        {
            try
            {
                // In base 16 "FF" gives 255, and in base 2 "11111111" gives 255. "100" in base 16
                // is 256, which returns defValue. A null value gives 0, and a minus sign outside
                // base 10 returns defValue.
                return Convert.ToByte(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion
        #region ToChar
        /// <summary>
        /// 将指定布尔型值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>布尔值没有字符值的等效形式,返回默认值</returns>
        public static char TryToChar(bool value, char defValue)
        {
            try
            {
                // bool-to-char always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位无符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>如果value的Unicode UTF-16 代码值表示的字符,如果类型转换失败则使用默认值</returns>
        public static char TryToChar(byte value, char defValue)
        {
            try
            {
                // Every byte maps to a char with the same code, so 65 gives 'A' and this cannot
                // fail.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定字符值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">Unicode 字符</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>value，如果类型转换失败则使用默认值</returns>
        public static char TryToChar(char value, char defValue)
        {
            try
            {
                // A char converts to itself, so defValue is never used.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有字符值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>日期值没有字符值的等效形式，返回默认值</returns>
        public static char TryToChar(DateTime value, char defValue)
        {
            try
            {
                // DateTime-to-char always throws InvalidCastException, so the result is always
                // defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 十进制数没有字符值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>十进制数没有字符值的等效形式，返回默认值</returns>
        public static char TryToChar(decimal value, char defValue)
        {
            try
            {
                // decimal-to-char always throws InvalidCastException, even for small whole values
                // such as 65m, so this always returns defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>双精度浮点数没有字符值的等效形式，返回默认值</returns>
        public static char TryToChar(double value, char defValue)
        {
            try
            {
                // double-to-char always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>单精度浮点数没有字符值的等效形式，返回默认值</returns>
        public static char TryToChar(float value, char defValue)
        {
            try
            {
                // float-to-char always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32位有符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(int value, char defValue)
        {
            try
            {
                // Only 0 to 65535 succeeds. Negative values and larger values return defValue
                // instead of wrapping.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(long value, char defValue)
        {
            try
            {
                // Only 0 to 65535 succeeds, and anything else returns defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者字符</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(object value, char defValue)
        {
            try
            {
                // A null object returns '\0', not defValue. A boxed int 65 gives 'A', a boxed
                // string must hold exactly one character, and boxed bool, DateTime, decimal,
                // double or float values return defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数的值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位带符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(sbyte value, char defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数的值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位带符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(short value, char defValue)
        {
            try
            {
                // Negative values return defValue, and 0 to 32767 map directly to code units.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或null或为0的字符串等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null或为0的字符串</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value中的唯一字符</returns>
        public static char TryToChar(string value, char defValue)
        {
            try
            {
                // A null string makes Convert throw ArgumentNullException, so null returns
                // defValue, while the object overload returns '\0' for null. Any length other than
                // exactly one, including the empty string, returns defValue, so "AB" does not
                // yield its first character. A bare null literal binds to this overload, because
                // string is more specific than object.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位无符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(uint value, char defValue)
        {
            try
            {
                // Values above 65535 return defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的64 位无符号整数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位无符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(ulong value, char defValue)
        {
            try
            {
                // Values above 65535 return defValue.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16 位无符号整数等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位无符号整数</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(ushort value, char defValue)
        {
            try
            {
                // ushort and char have the same range, so every value maps and this cannot fail.
                return Convert.ToChar(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>转换失败则返回默认值,否则返回value等效的字符</returns>
        public static char TryToChar(object value, IFormatProvider provider, char defValue)
        {
            try
            {
                // A null value gives '\0', not defValue. A boxed string must have exactly one
                // character.
                return Convert.ToChar(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串中的第一个字符等效的字符，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">只包含一个字符的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的字符</param>
        /// <returns>等于默认值则转换失败则返回默认值,否则返回value中的第一个字符。其他方法的规则，null或empty</returns>
        public static char TryToChar(string value, IFormatProvider provider, char defValue)
        {
            try
            {
                // The provider is not used. The rules match the two-argument string overload: null
                // or any length other than one returns defValue.
                return Convert.ToChar(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToDateTime
        /// <summary>
        /// 布尔值没有日期值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">value的布尔值</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>布尔值没有日期值的等效形式,如果类型转换失败则使用默认值</returns>
        public static DateTime TryToDateTime(bool value, DateTime defValue)
        {
            try
            {
                // Convert has no bool-to-DateTime conversion and throws InvalidCastException, so
                // this always returns defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 8位无符号整数没有日期值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">value的 8 位无符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>8位无符号整数没有日期值的等效形式,如果类型转换失败则使用默认值</returns>
        public static DateTime TryToDateTime(byte value, DateTime defValue)
        {
            try
            {
                // byte-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 字符没有日期值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>字符没有日期值的等效形式,如果类型转换失败则使用默认值</returns>
        public static DateTime TryToDateTime(char value, DateTime defValue)
        {
            try
            {
                // char-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期时间返回相同，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>返回value中的值</returns>
        public static DateTime TryToDateTime(DateTime value, DateTime defValue)
        {
            try
            {
                // A DateTime converts to itself, so defValue is never used.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 十进制数没有日期值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的十进制数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>十进制数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(decimal value, DateTime defValue)
        {
            try
            {
                // decimal-to-DateTime always throws InvalidCastException. A number is never read
                // as a date or tick count, so this always returns defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">value的双精度</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>双精度浮点数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(double value, DateTime defValue)
        {
            try
            {
                // double-to-DateTime always throws InvalidCastException. No OLE date conversion
                // happens here, so this always returns defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        ///  将指定的单精度浮点数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">单精度浮点数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>单精度浮点数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(float value, DateTime defValue)
        {
            try
            {
                // float-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的32位有符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 32 位有符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>32位有符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(int value, DateTime defValue)
        {
            try
            {
                // int-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位有符号整数。</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>64位有符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(long value, DateTime defValue)
        {
            try
            {
                // long-to-DateTime always throws InvalidCastException. A long is not treated as
                // ticks, so this always returns defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的日期类型或者null</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static DateTime TryToDateTime(object value, DateTime defValue)
        {
            try
            {
                // A null value gives DateTime.MinValue. A boxed DateTime comes back as is, and a
                // boxed string is parsed like the string overload. Boxed numbers, bool or char
                // throw InvalidCastException and return defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定8位带符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8 位带符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>8位带符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(sbyte value, DateTime defValue)
        {
            try
            {
                // sbyte-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16 位带符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>16位带符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(short value, DateTime defValue)
        {
            try
            {
                // short-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串值等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期的字符串值</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>如果类型转换失败则使用默认值，否则为value等效的日期</returns>
        public static DateTime TryToDateTime(string value, DateTime defValue)
        {
            try
            {
                // A null value gives DateTime.MinValue, not defValue. Parsing follows the current
                // culture, so the day and month order depends on the machine. An empty or
                // unrecognised string returns defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32位无符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>32位无符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(uint value, DateTime defValue)
        {
            try
            {
                // uint-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64无符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>64位无符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(ulong value, DateTime defValue)
        {
            try
            {
                // ulong-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>16位无符号整数没有日期值的等效形式，返回默认值</returns>
        public static DateTime TryToDateTime(ushort value, DateTime defValue)
        {
            try
            {
                // ushort-to-DateTime always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDateTime(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的日期，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">对象或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>如果类型转换失败则使用默认值，否则为value中与指定的区域性有关的格式信息</returns>
        public static DateTime TryToDateTime(object value, IFormatProvider provider, DateTime defValue)
        {
            try
            {
                // A null value gives DateTime.MinValue. A boxed string is parsed with this
                // provider, and non-date types return defValue.
                return Convert.ToDateTime(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将日期的指定的字符串表示等效的日期值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">代表日期的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的日期</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中与指定的区域性有关的格式信息</returns>
        public static DateTime TryToDateTime(string value, IFormatProvider provider, DateTime defValue)
        {
            try
            {
                // The provider decides which date patterns are recognised, and a null provider
                // falls back to the current culture. A null string gives DateTime.MinValue.
                return Convert.ToDateTime(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToDecimal
        /// <summary>
        /// 将指定的布尔形式的值等效的十进制形式的数字，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(bool value, decimal defValue)
        {
            try
            {
                // true gives 1m and false gives 0m.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的 8 位无符号整数等效的十进制形式的值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的 8 位无符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用value</returns>
        public static decimal TryToDecimal(byte value, decimal defValue)
        {
            try
            {
                // Every byte fits exactly in a decimal, so this cannot fail.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的Unicode 字符值等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的Unicode 字符</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>字符没有十进制值的等效形式，返回默认值</returns>
        public static decimal TryToDecimal(char value, decimal defValue)
        {
            try
            {
                // char-to-decimal always throws InvalidCastException, so this always returns
                // defValue, unlike the char-to-int overloads.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有十进制值的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>日期值没有十进制值的等效形式，返回默认值</returns>
        public static decimal TryToDecimal(DateTime value, decimal defValue)
        {
            try
            {
                // DateTime-to-decimal always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 返回相同的十进制值而不进行转换，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的十进制类型</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(decimal value, decimal defValue)
        {
            try
            {
                // A decimal converts to itself, so defValue is never used.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(double value, decimal defValue)
        {
            try
            {
                // The result keeps at most 15 significant digits of the double, so 0.1 gives
                // exactly 0.1m. NaN, infinities and magnitudes above decimal's range (about
                // 7.9e28) throw OverflowException and return defValue.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(float value, decimal defValue)
        {
            try
            {
                // The float is rounded to 7 significant digits, so 0.1f gives 0.1m. NaN and
                // infinities return defValue.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(int value, decimal defValue)
        {
            try
            {
                // Every int fits exactly in a decimal, so this cannot fail.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 对于小数的十进制值的指定64位有符号整数等效，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(long value, decimal defValue)
        {
            try
            {
                // Every long fits exactly, so this cannot fail.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象的值等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定的对象</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(object value, decimal defValue)
        {
            try
            {
                // A null value gives 0. A boxed double follows the 15-digit rule of the double
                // overload, and a boxed string is parsed with the current culture.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数的值等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位带符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(sbyte value, decimal defValue)
        {
            try
            {
                // Every sbyte fits exactly, so defValue is never used.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数的值等效的十进制数，如果类型转换失败则使用默认值 
        /// </summary>
        /// <param name="value">指定的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(short value, decimal defValue)
        {
            try
            {
                // Every short fits exactly, so defValue is never used.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或null值等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(string value, decimal defValue)
        {
            try
            {
                // A null value gives 0. Decimal parsing accepts group separators, a decimal point
                // and a sign at either end, so "5-" gives -5. It accepts no exponent, so "1e3"
                // returns defValue. The separators come from the current culture, so the same text
                // can parse differently on other machines.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(uint value, decimal defValue)
        {
            try
            {
                // Every uint fits exactly, so defValue is never used.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(ulong value, decimal defValue)
        {
            try
            {
                // Every ulong fits exactly in a decimal's 96-bit mantissa, so this cannot fail.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的16 位无符号整数</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(ushort value, decimal defValue)
        {
            try
            {
                // Every ushort fits exactly, so defValue is never used.
                return Convert.ToDecimal(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象的值等效的十进制数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定的对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(object value, IFormatProvider provider, decimal defValue)
        {
            try
            {
                // A null value gives 0. The provider is passed to the object's IConvertible, and
                // for a boxed string it decides the separators.
                return Convert.ToDecimal(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的以字符串表现的数字（指定格式为区域性格式信息）等效的十进制格式数字，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">包含数字的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的十进制数</param>
        /// <returns>默认值,如果类型转换失败则使用,否则为value中的值</returns>
        public static decimal TryToDecimal(string value, IFormatProvider provider, decimal defValue)
        {
            try
            {
                // This follows the same rules as the string overload without a provider, but the
                // separators come from this provider. A null provider means the current culture,
                // and a null string gives 0.
                return Convert.ToDecimal(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToDouble
        /// <summary>
        /// 将指定的布尔型值转换为等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果value为true，则为1，否则为0，如果类型转换失败则使用默认值</returns>
        public static double TryToDouble(bool value, double defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的值包括8位无符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>value中的值，如果类型转换失败则使用默认值</returns>
        public static double TryToDouble(byte value, double defValue)
        {
            try
            {
                // Every byte is exact as a double, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的Unicode字符等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">Unicode字符</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>字符没有浮点数的等效形式，返回默认值</returns>
        public static double TryToDouble(char value, double defValue)
        {
            try
            {
                // char-to-double always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有浮点数的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>日期值没有浮点数的等效形式，返回默认值</returns>
        public static double TryToDouble(DateTime value, double defValue)
        {
            try
            {
                // DateTime-to-double always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值，否则返回value中的值</returns>
        public static double TryToDouble(decimal value, double defValue)
        {
            try
            {
                // This cannot fail, but digits beyond what a double holds are lost. A decimal
                // keeps up to 28 or 29 digits and a double about 15 to 17.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值，否则返回value中的值</returns>
        public static double TryToDouble(double value, double defValue)
        {
            try
            {
                // A double converts to itself, NaN included, so defValue is never used.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值，否则返回value中的值</returns>
        public static double TryToDouble(float value, double defValue)
        {
            try
            {
                // This widening is exact but shows the float's binary value: 0.1f becomes about
                // 0.100000001490116.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值，否则返回value中的值</returns>
        public static double TryToDouble(int value, double defValue)
        {
            try
            {
                // Every int is exact as a double, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定64位有符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值，否则返回value中的值</returns>
        public static double TryToDouble(long value, double defValue)
        {
            try
            {
                // This cannot fail, but values above 2^53 round: 9007199254740993 gives
                // 9007199254740992.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定对象</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(object value, double defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and
                // DBNull.Value or types without IConvertible return defValue.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数的值等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(sbyte value, double defValue)
        {
            try
            {
                // Every sbyte is exact, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数的值等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(short value, double defValue)
        {
            try
            {
                // Every short is exact, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或null等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(string value, double defValue)
        {
            try
            {
                // A null value gives 0. The current culture supplies the decimal point and group
                // separator, and an exponent is allowed, so "1e3" gives 1000. Under .NET
                // Framework, text beyond double range such as "1e400" throws OverflowException and
                // returns defValue.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(uint value, double defValue)
        {
            try
            {
                // Every uint is exact, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的64无符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(ulong value, double defValue)
        {
            try
            {
                // This cannot fail, but large values round to the nearest double, as with long.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位无符号整数</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(ushort value, double defValue)
        {
            try
            {
                // Every ushort is exact, so this cannot fail.
                return Convert.ToDouble(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的双精度数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(object value, IFormatProvider provider, double defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToDouble(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的以字符串形式等效的双精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">包含数字的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static double TryToDouble(string value, IFormatProvider provider, double defValue)
        {
            try
            {
                // The provider supplies the decimal point and group separator, and a null provider
                // means the current culture. A null string gives 0.
                return Convert.ToDouble(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToInt16
        /// <summary>
        /// 将指定的布尔型值等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(bool value, short defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value"> 8位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(byte value, short defValue)
        {
            try
            {
                // Every byte fits, so this cannot fail.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的字符值等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 Unicode 字符</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(char value, short defValue)
        {
            try
            {
                // Code units above 32767 return defValue, and 'A' gives 65.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有16位有符号整数的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>日期值没有16位有符号整数的等效形式，返回默认值</returns>
        public static short TryToInt16(DateTime value, short defValue)
        {
            try
            {
                // DateTime-to-short always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的十进制数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(decimal value, short defValue)
        {
            try
            {
                // Rounding sends ties to even (2.5 gives 2) before the range check of -32768 to
                // 32767. 32767.5 rounds to 32768 and returns defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(double value, short defValue)
        {
            try
            {
                // Rounding goes through Int32 with ties to even, and then the Int16 range is
                // checked. NaN and out-of-range values return defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(float value, short defValue)
        {
            try
            {
                // The float is widened to double and handled like the double overload.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(int value, short defValue)
        {
            try
            {
                // Only -32768 to 32767 succeeds, with no wrap-around, so 40000 returns defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(long value, short defValue)
        {
            try
            {
                // Only the Int16 range succeeds.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(object value, short defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and a
                // boxed double is rounded with ties to even.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位有符号整数等效的16位有符号整数 ，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位有符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(sbyte value, short defValue)
        {
            try
            {
                // Every sbyte fits, so this cannot fail.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位有符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(short value, short defValue)
        {
            try
            {
                // A short converts to itself, so defValue is never used.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或者null等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(string value, short defValue)
        {
            try
            {
                // A null value gives 0. Parsing uses current-culture integer style, so "32768" and
                // "1.5" return defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(uint value, short defValue)
        {
            try
            {
                // Values above 32767 return defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(ulong value, short defValue)
        {
            try
            {
                // Values above 32767 return defValue.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(ushort value, short defValue)
        {
            try
            {
                // Values above 32767, such as 40000, return defValue instead of becoming negative.
                return Convert.ToInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(object value, IFormatProvider provider, short defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToInt16(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的以字符串格式等效为16位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">以字符串格式数字或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(string value, IFormatProvider provider, short defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToInt16(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的用基指定的16位有符号整数等效的值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">值为 empty 或 null。</param>
        /// <param name="fromBase">value中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的16位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static short TryToInt16(string value, int fromBase, short defValue)
        {
            try
            {
                // This reads a 16-bit pattern outside base 10: "FFFF" in base 16 gives -1, "8000"
                // gives -32768, and "10000" (65536) returns defValue. A null value gives 0.
                return Convert.ToInt16(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToInt32
        /// <summary>
        /// 将指定的布尔型值等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(bool value, int defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(byte value, int defValue)
        {
            try
            {
                // Every byte fits, so this cannot fail.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value"> Unicode 字符</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(char value, int defValue)
        {
            try
            {
                // This returns the UTF-16 code unit, so 'A' gives 65. Every char fits, so this
                // cannot fail.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 日期值没有32位有符号整数的等效形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>日期值没有32位有符号整数的等效形式，返回默认值</returns>
        public static int TryToInt32(DateTime value, int defValue)
        {
            try
            {
                // DateTime-to-int always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的十进制数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(decimal value, int defValue)
        {
            try
            {
                // Rounding is to the nearest integer with ties to even, so 2.5m gives 2 and 3.5m
                // gives 4. Values outside Int32 after rounding return defValue.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">双精度浮点数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(double value, int defValue)
        {
            try
            {
                // Convert rounds to the nearest integer and sends ties to the even one: 2.5 gives
                // 2, 3.5 gives 4, -2.5 gives -2. NaN, infinities and values that round past the
                // Int32 range, such as 2147483647.5, return defValue.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(float value, int defValue)
        {
            try
            {
                // The float is widened to double and rounded like the double overload, so 2.5f
                // gives 2.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(int value, int defValue)
        {
            try
            {
                // An int converts to itself, so defValue is never used.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(long value, int defValue)
        {
            try
            {
                // Only the Int32 range succeeds, with no truncation of high bits.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者指定对象</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(object value, int defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, a boxed
                // double is rounded with ties to even, and DBNull.Value returns defValue.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(sbyte value, int defValue)
        {
            try
            {
                // Every sbyte fits, so this cannot fail.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位带符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(short value, int defValue)
        {
            try
            {
                // Every short fits, so this cannot fail.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将字符串或null等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(this string value, int defValue)
        {
            try
            {
                // A null value gives 0, not defValue. Parsing uses the current culture and integer
                // style: surrounding whitespace and a leading sign pass, but "12.0", "1,000",
                // "5-", "1e3" and "" return defValue, as does any value outside Int32.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为32位带符号整数的32无符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(uint value, int defValue)
        {
            try
            {
                // Values above 2147483647 return defValue rather than a negative reinterpretation.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(ulong value, int defValue)
        {
            try
            {
                // Values above 2147483647 return defValue.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(ushort value, int defValue)
        {
            try
            {
                // Every ushort fits, so this cannot fail.
                return Convert.ToInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的32位有符号整数，如果类型转换失败则使用默认值 
        /// </summary>
        /// <param name="value">值为 System.DBNull，则返回 0；如果值为 null，则返回 0；否则，该方法返回调用值中的形式的 System.IConvertible.ToInt32（System.IFormatProvider）方法IConvertible.ToInt32。</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(object value, IFormatProvider provider, int defValue)
        {
            try
            {
                // A null value gives 0. DBNull.Value reaches DBNull's IConvertible, which throws
                // InvalidCastException, so it returns defValue rather than 0. Other objects use
                // their own IConvertible with this provider.
                return Convert.ToInt32(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串的值等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(string value, IFormatProvider provider, int defValue)
        {
            try
            {
                // Integer-style parsing uses this provider's sign symbols, and a null provider
                // means the current culture. A null string gives 0, and "12.0" returns defValue.
                return Convert.ToInt32(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 用于将指定基的值等效的32位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null值</param>
        /// <param name="fromBase">value中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的32位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static int TryToInt32(string value, int fromBase, int defValue)
        {
            try
            {
                // fromBase must be 2, 8, 10 or 16, and any other base returns defValue. Outside
                // base 10 the digits are read as a 32-bit two's-complement pattern, so "FFFFFFFF"
                // in base 16 gives -1 and "7FFFFFFF" gives 2147483647. A minus sign is accepted
                // only in base 10, and base 16 accepts a leading "0x". A null value gives 0, and
                // an empty string returns defValue.
                return Convert.ToInt32(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToInt64
        /// <summary>
        /// 将指定的布尔型值等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(bool value, long defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(byte value, long defValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 Unicode 字符</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(char value, long defValue)
        {
            try
            {
                // This returns the UTF-16 code unit, and every char fits.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>日期值没有64位有符号整数的等效形式，返回默认值</returns>
        public static long TryToInt64(DateTime value, long defValue)
        {
            try
            {
                // DateTime-to-long always throws InvalidCastException. Ticks are not returned, so
                // this always returns defValue.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(decimal value, long defValue)
        {
            try
            {
                // Rounding sends ties to even, and values beyond the Int64 range return defValue.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(double value, long defValue)
        {
            try
            {
                // Rounding sends ties to even (2.5 gives 2). NaN, infinities and values outside
                // Int64 return defValue.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(float value, long defValue)
        {
            try
            {
                // The float is widened to double and handled like the double overload.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(int value, long defValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(long value, long defValue)
        {
            try
            {
                // A long converts to itself, so defValue is never used.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(object value, long defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and
                // DBNull.Value returns defValue.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(sbyte value, long defValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为64位带符号整数的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(short value, long defValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或null等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(this string value, long defValue)
        {
            try
            {
                // A null value gives 0. Integer-style parsing uses the current culture, so "1.0"
                // and "" return defValue.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(uint value, long defValue)
        {
            try
            {
                // Every uint fits, so this cannot fail.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(ulong value, long defValue)
        {
            try
            {
                // Values above 9223372036854775807 return defValue rather than becoming negative.
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(ushort value, long defValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象的等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(object value, IFormatProvider provider, long defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToInt64(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(string value, IFormatProvider provider, long defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToInt64(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定基的值等效的64位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="fromBase">value中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的64位有符号整数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中的值</returns>
        public static long TryToInt64(string value, int fromBase, long defValue)
        {
            try
            {
                // This reads a 64-bit pattern outside base 10, so "FFFFFFFFFFFFFFFF" in base 16
                // gives -1. A null value gives 0, and an empty string or a base other than 2, 8,
                // 10 or 16 returns defValue.
                return Convert.ToInt64(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToSbyte
        /// <summary>
        /// 将指定值的封闭布尔值的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回1或value中的值</returns>
        public static sbyte TryToSByte(bool value, sbyte defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的8位无符号整数转换为8位有符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(byte value, sbyte defValue)
        {
            try
            {
                // Values above 127 return defValue, so 200 does not become -56.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定UTF-16 编码代码点值等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">Unicode 字符</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(char value, sbyte defValue)
        {
            try
            {
                // Code units above 127 return defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定日期等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>日期值没有8位带符号整数的等效形式，返回默认值</returns>
        public static sbyte TryToSByte(DateTime value, sbyte defValue)
        {
            try
            {
                // DateTime-to-sbyte always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将十精制数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(decimal value, sbyte defValue)
        {
            try
            {
                // Rounding sends ties to even, and the result must lie in -128 to 127. 127.5
                // rounds to 128 and returns defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定双精度浮点数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(double value, sbyte defValue)
        {
            try
            {
                // Rounding goes through Int32 with ties to even, and then the -128 to 127 range is
                // checked. NaN returns defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定单精度浮点数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(float value, sbyte defValue)
        {
            try
            {
                // The float is widened to double and handled like the double overload.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(int value, sbyte defValue)
        {
            try
            {
                // Only -128 to 127 succeeds, with no wrap-around.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定64位有符号整数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(long value, sbyte defValue)
        {
            try
            {
                // Only -128 to 127 succeeds.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(object value, sbyte defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and
                // out-of-range values return defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为8位带符号整数的值</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(sbyte value, sbyte defValue)
        {
            try
            {
                // An sbyte converts to itself, so defValue is never used.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为8位带符号整数的值</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(short value, sbyte defValue)
        {
            try
            {
                // Only -128 to 127 succeeds.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定字符串或null或空字符串等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或空字符串或null</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value中的值</returns>
        public static sbyte TryToSByte(string value, sbyte defValue)
        {
            try
            {
                // A null value gives 0. In base 10 "128" returns defValue, unlike the base-16
                // overload where "80" gives -128.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(uint value, sbyte defValue)
        {
            try
            {
                // Values above 127 return defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的8位带符号，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(ulong value, sbyte defValue)
        {
            try
            {
                // Values above 127 return defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(ushort value, sbyte defValue)
        {
            try
            {
                // Values above 127 return defValue.
                return Convert.ToSByte(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(object value, IFormatProvider provider, sbyte defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToSByte(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将字符串中的字符等设备的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符串或空字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value中的值</returns>
        public static sbyte TryToSByte(string value, IFormatProvider provider, sbyte defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToSByte(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定基的字符串值等效的8位带符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或空字符串或null</param>
        /// <param name="fromBase">一个 System.Int32 值，该值指示 value 中使用的数字系统；该值必须为 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的8位带符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value中的值</returns>
        public static sbyte TryToSByte(string value, int fromBase, sbyte defValue)
        {
            try
            {
                // Outside base 10 a parsed value up to 255 is reinterpreted as a signed byte: "FF"
                // in base 16 gives -1 and "80" gives -128, while "100" (256) returns defValue. A
                // null value gives 0.
                return Convert.ToSByte(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region Tosingle
        /// <summary>
        /// 将指定布尔型值等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔值</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则value为true返回1，为false返回0</returns>
        public static float TryToSingle(bool value, float defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位无符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回8位无符号整数中value对应的单精度浮点数值</returns>
        public static float TryToSingle(byte value, float defValue)
        {
            try
            {
                // Every byte is exact as a float.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value"> Unicode 字符</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>字符没有单精度浮点数的等效形式，返回默认值</returns>
        public static float TryToSingle(char value, float defValue)
        {
            try
            {
                // char-to-float always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>日期值没有单精度浮点数的等效形式，返回默认值</returns>
        public static float TryToSingle(DateTime value, float defValue)
        {
            try
            {
                // DateTime-to-float always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的值是十进制</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value等于单精度浮点数值中的值</returns>
        public static float TryToSingle(decimal value, float defValue)
        {
            try
            {
                // This cannot fail, since a float's range covers every decimal, but only about 7
                // significant digits remain.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(double value, float defValue)
        {
            try
            {
                // Convert does a plain narrowing cast here with no range check. A double beyond
                // float range becomes positive or negative infinity instead of returning defValue,
                // and NaN stays NaN. Precision drops to about 7 significant digits.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        ///  将指定的单精度浮点数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(float value, float defValue)
        {
            try
            {
                // A float converts to itself, so defValue is never used.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(int value, float defValue)
        {
            try
            {
                // This cannot fail, but ints above 2^24 round: 16777217 gives 16777216.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(long value, float defValue)
        {
            try
            {
                // This cannot fail, and large values round to the nearest float.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象，或者null</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,返回0或者value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(object value, float defValue)
        {
            try
            {
                // A null value gives 0. A boxed double that is too large becomes infinity, since
                // it goes through the unchecked double-to-float cast.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号的整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(sbyte value, float defValue)
        {
            try
            {
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(short value, float defValue)
        {
            try
            {
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串或null等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,value为null则返回0,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(string value, float defValue)
        {
            try
            {
                // A null value gives 0. Parsing uses the current culture with exponent, decimal
                // point and group separators allowed. Under .NET Framework, text outside float
                // range such as "1e50" throws OverflowException and returns defValue, unlike the
                // double overload, which yields infinity.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(uint value, float defValue)
        {
            try
            {
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(ulong value, float defValue)
        {
            try
            {
                // This cannot fail, and large values round to the nearest float.
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中与之等效的单精度浮点数值</returns>
        public static float TryToSingle(ushort value, float defValue)
        {
            try
            {
                return Convert.ToSingle(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(object value, IFormatProvider provider, float defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToSingle(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的以字符串格式表现的数字等效的单精度浮点数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的单精度浮点数</param>
        /// <returns>如果类型转换失败则返回默认值或者0,否则返回value中等于单精度浮点数值中的值</returns>
        public static float TryToSingle(string value, IFormatProvider provider, float defValue)
        {
            try
            {
                // The provider supplies the separators, and a null provider means the current
                // culture. A null string gives 0, and out-of-range text returns defValue.
                return Convert.ToSingle(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToString
        /// <summary>
        /// 将指定的布尔型值等效的字符串,如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回和 true 或 false 的值等效的字符串</returns>
        public static string TryToString(bool value, string defValue)
        {
            try
            {
                // This gives "True" or "False" with a capital letter and cannot fail, so defValue
                // is never used.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数表示形式等效的 System.String 值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位无符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回8位无符号整数value等效的 System.String 值</returns>
        public static string TryToString(byte value, string defValue)
        {
            try
            {
                // This gives plain decimal digits, and no input makes it fail.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回等效的字符串</returns>
        public static string TryToString(char value, string defValue)
        {
            try
            {
                // The result is a one-character string, and this cannot fail.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回等效的字符串</returns>
        public static string TryToString(DateTime value, string defValue)
        {
            try
            {
                // The current culture picks the date and time pattern, so the text varies between
                // machines and may not parse back under another culture.
                return Convert.ToString(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的十进制数等效的 System.String 表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">十进制数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(decimal value, string defValue)
        {
            try
            {
                // The scale is kept, so 1.50m gives "1.50". The decimal separator comes from the
                // current culture.
                return Convert.ToString(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的双精度浮点数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">双精度浮点数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(double value, string defValue)
        {
            try
            {
                // Under .NET Framework the default format keeps 15 significant digits, so 0.1 +
                // 0.2 prints "0.3" and the text may not round-trip. The separator comes from the
                // current culture.
                return Convert.ToString(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的单精度浮点数等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(float value, string defValue)
        {
            try
            {
                // Only about 7 significant digits are printed, with the current culture's
                // separator.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位有符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(int value, string defValue)
        {
            try
            {
                // The negative sign comes from the current culture, and no value makes this fail.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位有符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(long value, string defValue)
        {
            try
            {
                // The negative sign comes from the current culture, and no value makes this fail.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象的值等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(object value, string defValue)
        {
            try
            {
                // A null object gives String.Empty, not defValue. A string variable binds to the
                // string overload at compile time and keeps null instead. DBNull.Value also gives
                // an empty string.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位带符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则8位带符号整数value的字符串表示</returns>
        public static string TryToString(sbyte value, string defValue)
        {
            try
            {
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位带符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则16位带符号整数的字符串表示</returns>
        public static string TryToString(short value, string defValue)
        {
            try
            {
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定字符串等效的String，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符串值或null</param>
        /// <param name="defValue">默认值</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value本身（value为null则返回null）</returns>
        public static string TryToString(string value, string defValue)
        {
            try
            {
                // Convert.ToString(string) hands back the same reference, so a null value returns
                // null here, not defValue and not an empty string.
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 指定的32无符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位无符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(uint value, string defValue)
        {
            try
            {
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64无符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位无符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(ulong value, string defValue)
        {
            try
            {
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16无符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位无符号整数</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(ushort value, string defValue)
        {
            try
            {
                return Convert.ToString(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的布尔型值等效的字符串,如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回和 true 或 false 的值等效的字符串</returns>
        public static string TryToString(bool value, IFormatProvider provider, string defValue)
        {
            try
            {
                // A bool ignores the provider, so the result is still "True" or "False".
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数表示形式等效的 System.String 值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位无符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回8位无符号整数value等效的 System.String 值</returns>
        public static string TryToString(byte value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的value的8位无符号整数等效的字符串表示形式的,如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位无符号整数</param>
        /// <param name="toBase">返回值的基（2 表示二进制，8 表示八进制，10 表示十进制，16 表示十六进制）。</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败（如toBase 不等于 2、8、10 或 16）则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(byte value, int toBase, string defValue)
        {
            try
            {
                // 255 gives "ff" in base 16 and "11111111" in base 2. Only an unsupported toBase
                // makes this return defValue.
                return Convert.ToString(value, toBase);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的值，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回等效的字符串</returns>
        public static string TryToString(char value, IFormatProvider provider, string defValue)
        {
            try
            {
                // A char ignores the provider, so the result is the one-character string.
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回等效的字符串</returns>
        public static string TryToString(DateTime value, IFormatProvider provider, string defValue)
        {
            try
            {
                // The provider supplies the date pattern, and a null provider means the current
                // culture.
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的 System.String 表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">十进制数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(decimal value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">双精度浮点数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(double value, IFormatProvider provider, string defValue)
        {
            try
            {
                // Under .NET Framework this keeps 15 significant digits, with the decimal
                // separator taken from the provider.
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的单精度浮点数等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的单精度浮点数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(float value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的32位有符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位有符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(int value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的字符串表示形式等效为给定的int32位有符号整数,如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位有符号整数</param>
        /// <param name="toBase">返回值的基（2 表示二进制，8 表示八进制，10 表示十进制，16 表示十六进制）。</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败（如toBase 不等于 2、8、10 或 16）则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(int value, int toBase, string defValue)
        {
            try
            {
                // toBase must be 2, 8, 10 or 16, otherwise this returns defValue. Bases other than
                // 10 print the two's-complement bits in lower case with no sign: -1 in base 16
                // gives "ffffffff", 255 gives "ff", and 5 in base 2 gives "101". Base 10 keeps the
                // minus sign.
                return Convert.ToString(value, toBase);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数表示等效的字符串形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位有符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(long value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数表示等效的字符串形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位有符号整数</param>
        /// <param name="toBase">返回值的基（2 表示二进制，8 表示八进制，10 表示十进制，16 表示十六进制）。</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败（如toBase 不等于 2、8、10 或 16）则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(long value, int toBase, string defValue)
        {
            try
            {
                // The output is 64 bits wide, so -1 in base 16 gives "ffffffffffffffff".
                return Convert.ToString(value, toBase);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象的值等效的字符串，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定的对象</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value的字符串表示</returns>
        public static string TryToString(object value, IFormatProvider provider, string defValue)
        {
            try
            {
                // A null value gives String.Empty, not defValue. IConvertible objects use this
                // provider, and others fall back to their own ToString.
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位带符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则8位带符号整数value的字符串表示</returns>
        public static string TryToString(sbyte value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        ///  将指定的16位带符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位带符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(short value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要表示等效16位带符号整数</param>
        /// <param name="toBase">返回值的基（2 表示二进制，8 表示八进制，10 表示十进制，16 表示十六进制）。</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败（如toBase 不等于 2、8、10 或 16）则返回默认值,否则16位带符号整数的字符串表示</returns>
        public static string TryToString(short value, int toBase, string defValue)
        {
            try
            {
                // The output is 16 bits wide, so -1 in base 16 gives "ffff" and -32768 gives
                // "8000".
                return Convert.ToString(value, toBase);
            }
            catch { return defValue; }
        }
        /// <summary>
        ///  将指定的字符串等效的String，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">字符串值或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>如果类型转换失败则返回默认值,否则返回value本身</returns>
        public static string TryToString(string value, IFormatProvider provider, string defValue)
        {
            try
            {
                // The provider is not used, and value comes back as is, null included.
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 指定的32无符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32 位无符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(uint value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64无符号整数等效的字符串表示形式，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64 位无符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(ulong value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16无符号整数等效的字符串表示形式的，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位无符号整数</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">默认值</param>
        /// <returns>转换失败则返回默认值,否则value的字符串表示</returns>
        public static string TryToString(ushort value, IFormatProvider provider, string defValue)
        {
            try
            {
                return Convert.ToString(value, provider);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToUInt16
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则value为true返回1，为false返回0</returns>
        public static ushort TryToUInt16(bool value, ushort defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回和value等式的值</returns>
        public static ushort TryToUInt16(byte value, ushort defValue)
        {
            try
            {
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的Unicode 字符</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回和value等式的值</returns>
        public static ushort TryToUInt16(char value, ushort defValue)
        {
            try
            {
                // char and ushort share the 0 to 65535 range, so this returns the code unit and
                // cannot fail.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">日期值</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>日期值没有16位无符号整数的等效形式，返回默认值</returns>
        public static ushort TryToUInt16(DateTime value, ushort defValue)
        {
            try
            {
                // DateTime-to-ushort always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(decimal value, ushort defValue)
        {
            try
            {
                // Rounding sends ties to even, and the result must lie in 0 to 65535.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">双精度浮点数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(double value, ushort defValue)
        {
            try
            {
                // Rounding sends ties to even. Negative values such as -1.0, values at 65535.5 or
                // above, and NaN return defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">单精度浮点数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(float value, ushort defValue)
        {
            try
            {
                // The float is widened to double and handled like the double overload.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32位有符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(int value, ushort defValue)
        {
            try
            {
                // Only 0 to 65535 succeeds, so -1 returns defValue rather than 65535.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64位有符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(long value, ushort defValue)
        {
            try
            {
                // Only 0 to 65535 succeeds.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或指定的对象</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(object value, ushort defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and a
                // boxed negative number returns defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">8位带符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(sbyte value, ushort defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位带符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(short value, ushort defValue)
        {
            try
            {
                // Negative values return defValue. 0 to 32767 convert as is.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串格式的值或者null</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ushort TryToUInt16(string value, ushort defValue)
        {
            try
            {
                // A null value gives 0. "-1", "65536" and "" return defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">32位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(uint value, ushort defValue)
        {
            try
            {
                // Values above 65535 return defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">64位无符号整数</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(ulong value, ushort defValue)
        {
            try
            {
                // Values above 65535 return defValue.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换为16位无符号整数的值</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ushort TryToUInt16(ushort value, ushort defValue)
        {
            try
            {
                // A ushort converts to itself, so defValue is never used.
                return Convert.ToUInt16(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null，如果为System.DBNull，则返回0；如果为null，则返回0；否则，该方法返回值的ushort形式</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ushort TryToUInt16(object value, IFormatProvider provider, ushort defValue)
        {
            try
            {
                // A null value gives 0, while DBNull.Value throws InvalidCastException and returns
                // defValue. A boxed -1 also returns defValue.
                return Convert.ToUInt16(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ushort TryToUInt16(string value, IFormatProvider provider, ushort defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToUInt16(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的16位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null值</param>
        /// <param name="fromBase">value base 中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的16位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ushort TryToUInt16(string value, int fromBase, ushort defValue)
        {
            try
            {
                // In base 16 "FFFF" gives 65535, and "10000" overflows and returns defValue. A
                // null value gives 0.
                return Convert.ToUInt16(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToUint32
        /// <summary>
        /// 将指定的布尔型值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则value为true返回1，为false返回0</returns>
        public static uint TryToUInt32(bool value, uint defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位无符号整数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(byte value, uint defValue)
        {
            try
            {
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的 Unicode 字符</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(char value, uint defValue)
        {
            try
            {
                // This returns the UTF-16 code unit, and every char fits.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的日期等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的日期值</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>日期值没有32位无符号整数的等效形式，返回默认值</returns>
        public static uint TryToUInt32(DateTime value, uint defValue)
        {
            try
            {
                // DateTime-to-uint always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定十进制数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(decimal value, uint defValue)
        {
            try
            {
                // Rounding sends ties to even, and negatives or values above 4294967295 after
                // rounding return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(double value, uint defValue)
        {
            try
            {
                // Rounding sends ties to even (2.5 gives 2). Negative values such as -1.0, NaN and
                // values above the UInt32 range return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">单精度浮点数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(float value, uint defValue)
        {
            try
            {
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定的32位有符号整数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(int value, uint defValue)
        {
            try
            {
                // Negative values return defValue, so -1 does not give 4294967295.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(long value, uint defValue)
        {
            try
            {
                // Only 0 to 4294967295 succeeds.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">null或者指定的对象</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(object value, uint defValue)
        {
            try
            {
                // A null value gives 0. A boxed string is parsed with the current culture, and
                // DBNull.Value returns defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要为32位无符号整数转换的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回将value等效的值</returns>
        public static uint TryToUInt32(sbyte value, uint defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">16位带符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(short value, uint defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的字符串或者null</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static uint TryToUInt32(string value, uint defValue)
        {
            try
            {
                // A null value gives 0. "-1" and "4294967296" return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要32位无符号整数转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(uint value, uint defValue)
        {
            try
            {
                // A uint converts to itself, so defValue is never used.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(ulong value, uint defValue)
        {
            try
            {
                // Values above 4294967295 return defValue.
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static uint TryToUInt32(ushort value, uint defValue)
        {
            try
            {
                return Convert.ToUInt32(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定对象中的值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null，如果为System.DBNull，则返回0；如果为null，则返回0,否则返回 IConvertible.ToUInt32(IFormatProvider) 的形式</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static uint TryToUInt32(object value, IFormatProvider provider, uint defValue)
        {
            try
            {
                // A null value gives 0, while DBNull.Value returns defValue because its
                // IConvertible throws InvalidCastException.
                return Convert.ToUInt32(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">代表 32 位无符号整数的数字 string 或者null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static uint TryToUInt32(string value, IFormatProvider provider, uint defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToUInt32(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定基的字符串值等效的32位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="fromBase">value中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的32位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static uint TryToUInt32(string value, int fromBase, uint defValue)
        {
            try
            {
                // In base 16 "FFFFFFFF" gives 4294967295, and one more digit overflows to
                // defValue. A null value gives 0.
                return Convert.ToUInt32(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion

        #region ToUInt64
        /// <summary>
        /// 将指定的布尔型值等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">布尔型值</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则value为true返回1，为false返回0</returns>
        public static ulong TryToUInt64(bool value, ulong defValue)
        {
            try
            {
                // true gives 1 and false gives 0.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定值等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(byte value, ulong defValue)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定值等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的Unicode 字符</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(char value, ulong defValue)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }

        }
        /// <summary>
        /// 将指定值等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的日期值</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>日期值没有64位无符号整数的等效形式，返回默认值</returns>
        public static ulong TryToUInt64(DateTime value, ulong defValue)
        {
            try
            {
                // DateTime-to-ulong always throws InvalidCastException, so this always returns
                // defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的十进制数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">指定的十进制数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(decimal value, ulong defValue)
        {
            try
            {
                // Rounding sends ties to even, and negative results or values above the UInt64
                // range return defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的双精度浮点数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的双精度浮点数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(double value, ulong defValue)
        {
            try
            {
                // Rounding sends ties to even. Values that round below zero, such as -1.0, plus
                // NaN and values beyond the UInt64 range return defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的单精度浮点数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的单精度浮点数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(float value, ulong defValue)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位有符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位有符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(int value, ulong defValue)
        {
            try
            {
                // Negative values return defValue rather than their bit pattern.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位有符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位有符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(long value, ulong defValue)
        {
            try
            {
                // Negative values return defValue, and every non-negative long fits.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(object value, ulong defValue)
        {
            try
            {
                // A null value gives 0. A boxed negative number or DBNull.Value returns defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的8位带符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的8位带符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(sbyte value, ulong defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位带符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位带符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(short value, ulong defValue)
        {
            try
            {
                // Negative values return defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数字符串</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(string value, ulong defValue)
        {
            try
            {
                // A null value gives 0. "-1" and "" return defValue.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的32位无符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的32位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(uint value, ulong defValue)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的64位无符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的64位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(ulong value, ulong defValue)
        {
            try
            {
                // A ulong converts to itself, so defValue is never used.
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的16位无符号整数等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的16位无符号整数</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(ushort value, ulong defValue)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的对象等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的对象或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,否则返回value等式的值</returns>
        public static ulong TryToUInt64(object value, IFormatProvider provider, ulong defValue)
        {
            try
            {
                // A null value gives 0, and the provider is passed to the object's IConvertible.
                return Convert.ToUInt64(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定的字符串等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="provider">提供区域性特定的格式信息的对象</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ulong TryToUInt64(string value, IFormatProvider provider, ulong defValue)
        {
            try
            {
                // The provider supplies the sign symbols, and a null provider means the current
                // culture. A null string gives 0.
                return Convert.ToUInt64(value, provider);
            }
            catch { return defValue; }
        }
        /// <summary>
        /// 将指定基的值等效的64位无符号整数，如果类型转换失败则使用默认值
        /// </summary>
        /// <param name="value">要转换的字符串或null</param>
        /// <param name="fromBase">value中的数字基，它必须是 2、8、10 或 16。</param>
        /// <param name="defValue">类型转换失败的64位无符号整数</param>
        /// <returns>转换失败则返回默认值,value为null则返回0,否则返回value等式的值</returns>
        public static ulong TryToUInt64(string value, int fromBase, ulong defValue)
        {
            try
            {
                // In base 16 "FFFFFFFFFFFFFFFF" gives 18446744073709551615. A null value gives 0,
                // and an unsupported base returns defValue.
                return Convert.ToUInt64(value, fromBase);
            }
            catch { return defValue; }
        }
        #endregion
    }
}
