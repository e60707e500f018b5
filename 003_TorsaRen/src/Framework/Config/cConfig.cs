/*
 * Checks configuration section and key names, which are trimmed and limited to 50 characters, and
 * string values, which are limited to 4000 characters.
 */
using System.Diagnostics;
using System.Security.Permissions;
using TorsaRen.Extend;

namespace TorsaRen.Framework.Config
{
    /// <summary>
    /// 配置参数（字串）保存类。
    /// </summary>
    public class cConfig
    {


        #region 验证、整理Key的Section、key等参数

        public const int MaxSectionKeyLen = 50;
        public const int MaxValueLen = 4000;


        /// <summary>
        /// a.去除两端空格。
        /// b.如果参数为空或是全部空格，或长度超过规定，则断言失败。
        /// </summary>
        public static string ArrangeKey(string S)
        {
            // Both checks are Debug.Assert, so without DEBUG an empty or overlong key is still
            // returned trimmed. For example, "  ab " becomes "ab".
            S = S.SafeTrim();
            Debug.Assert(!S.IsNullOrEmpty(), "Section、Key都不可为空");
            Debug.Assert(S.Length <= MaxSectionKeyLen, "Section、Key长度不可超过" + MaxSectionKeyLen);

            return S;
        }

        /// <summary>
        /// 校验Value。
        /// 如果Value.Length大于规定长度则返回false。
        /// </summary>
        public static bool CheckValue(string S)
        {
            // A null value counts as valid. A 4000-character value passes and a 4001-character
            // value fails.
            return !(S != null && S.Length > MaxValueLen);
        }
        #endregion
    }
}
