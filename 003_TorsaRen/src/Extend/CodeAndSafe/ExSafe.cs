/*
 * Hashes a string with MD5 over its ASCII bytes and returns the 16-byte digest as hex text through
 * ExConvertHex; any non-ASCII character is encoded as '?' first.
 */
using System.Text;
using System.Security.Cryptography;

using TorsaRen.Extend.CodeAndSafe;

namespace TorsaRen.Extend.CodeAndSafe {
	/// <summary>
	/// 通用数据加密
	/// </summary>
	public static class ExSafe {
		/// <summary>
		/// 为字符串创建哈希值(ASCII，32位)
		/// </summary>
		/// <param name="value">创建哈希的字符串</param>
		/// <returns>创建的哈希值</returns>
		public static string GetMD5(string value) {
			System.Text.ASCIIEncoding ASCII = new ASCIIEncoding();
			MD5 Md5 = new MD5CryptoServiceProvider();
			return ExConvertHex.ByteArrToHexStr(Md5.ComputeHash(ASCII.GetBytes(value)));
		}
	}
}
