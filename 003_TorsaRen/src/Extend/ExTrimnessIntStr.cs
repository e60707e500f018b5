/*
 * Writes Int16, Int32 and Int64 values as fixed-width strings and reads them back. Each width is
 * the character count of its type's minimum value, so every value of that type fits.
 * ToUniformString brings the digits to that width with '0' or ' ' fill, and the parse methods trim
 * before converting.
 */
using System;

namespace TorsaRen.Extend {
	/// <summary>
	/// 整数转字符
	/// </summary>
	public static class ExTrimnessIntStr {
		//Int16.Min = -32768; Int16.Max = 32767
		const int cInt16StrLength = 6;
		//Int32.Min = -2147483648; Int32.Max = 2147483647
		const int cInt32StrLength = 11;
		//Int64.Min = -9223372036854775808; Int64.Max = 9223372036854775807; 
		const int cInt64StrLength = 20;

		/// <summary>
		/// The argument only selects the overload; its value is unused and each width is a
		/// constant.
		/// </summary>
		public static int Length(Int16 value) {
			return cInt16StrLength;
		}
		public static int Length(int value) {
			return cInt32StrLength;
		}
		public static int Length(Int64 value) {
			return cInt64StrLength;
		}
		public static string ToString(Int16 value, bool fillZero) {
			if (fillZero) {
				if (value >= 0) {
					return value.ToString().ToUniformString(cInt16StrLength, '0');
				} else {
					// For a negative value, the digits of its absolute value are widened to one
					// less than the width and '-' is put in front. For -42 the digits "42" get
					// width 5, plus the sign makes the 6 that the positive branch asks for. -value
					// is an int here, so -32768 becomes 32768.
					return "-" + (-value).ToString().ToUniformString(Int16.MinValue.ToString().Length - 1, '0');
				}
			} else {
				return value.ToString().ToUniformString(cInt16StrLength, ' ');
			}
		}
		public static string ToString(int value, bool fillZero) {
			if (fillZero) {
				if (value >= 0) {
					return value.ToString().ToUniformString(cInt32StrLength, '0');
				} else {
					return "-" + ((int)(-value)).ToString().ToUniformString(int.MinValue.ToString().Length - 1, '0');
				}
			} else {
				return value.ToString().ToUniformString(cInt32StrLength, ' ');
			}
		}
		public static string ToString(Int64 value, bool fillZero) {
			if (fillZero) {
				if (value >= 0) {
					return value.ToString().ToUniformString(cInt64StrLength, '0');
				} else {
					return "-" + (-value).ToString().ToUniformString(Int64.MinValue.ToString().Length - 1, '0');
				}
			} else {
				return value.ToString().ToUniformString(cInt64StrLength, ' ');
			}
		}
		public static string ToString(Int16 value) {
			return ToString(value, false);
		}
		public static string ToString(int value) {
			return ToString(value, false);
		}
		public static string ToString(Int64 value) {
			return ToString(value, false);
		}

		/// <summary>
		/// Trim strips the space fill. A null string throws at Trim, and text that is not a number
		/// or is out of range makes Convert throw.
		/// </summary>
		public static Int16 ToInt16(string strValue) {
			return Convert.ToInt16(strValue.Trim());
		}
		public static int ToInt32(string strValue) {
			return Convert.ToInt32(strValue.Trim());
		}
		public static Int64 ToInt64(string strValue) {
			return Convert.ToInt64(strValue.Trim());
		}
		public static Int16 TryToInt16(string strValue, Int16 defaultValue) {
			return ExConvert.TryToInt16(strValue.Trim(), defaultValue);
		}
		public static int TryToInt32(string strValue, int defaultValue) {
			return ExConvert.TryToInt32(strValue.Trim(), defaultValue);
		}
		public static Int64 TryToInt64(string strValue, Int64 defaultValue) {
			return ExConvert.TryToInt64(strValue.Trim(), defaultValue);
		}

	}
}
